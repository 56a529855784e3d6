<%@ Page language="c#" Codebehind="querybook.aspx.cs" AutoEventWireup="false" Inherits="library.querybook" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>querybook</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P><asp:Label id="Labelprompt" runat="server" Font-Bold="True">请输入查询条件（留空则不限）</asp:Label></P>
			<P><asp:Label id="Labelbooknumber" runat="server">图书编号：</asp:Label>
				<asp:TextBox id="TextBoxbooknumber" runat="server"></asp:TextBox></P>
			<P><asp:Label id="Labelbookname" runat="server">图书名称：</asp:Label>
				<asp:TextBox id="TextBoxbookname" runat="server"></asp:TextBox></P>
			<P><asp:Label id="Labelpublish" runat="server">出版社：</asp:Label>
				<asp:TextBox id="TextBoxpublish" runat="server"></asp:TextBox></P>
			<P><asp:Button id="Buttonconfirm" runat="server" Text="查询"></asp:Button>
				<asp:Button id="Buttonclear" runat="server" Text="清空"></asp:Button></P>
			<asp:DataGrid id="DataGridbook" runat="server" BorderWidth="1px" CellPadding="3"></asp:DataGrid>
		</form>
	</body>
</HTML>
