<%@ Page language="c#" Codebehind="addbook.aspx.cs" AutoEventWireup="false" Inherits="library.addbook" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>addbook</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P><asp:Label id="Labelinsertbook" runat="server" Font-Bold="True">添加图书</asp:Label></P>
			<P><asp:Label id="Labelbooknumber" runat="server">图书编号：</asp:Label>
				<asp:TextBox id="TextBoxbooknumber" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxbooknumber" ErrorMessage="图书编号不能为空"></asp:RequiredFieldValidator></P>
			<P><asp:Label id="Labelbookname" runat="server">图书名称：</asp:Label>
				<asp:TextBox id="TextBoxbookname" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxbookname" ErrorMessage="图书名称不能为空"></asp:RequiredFieldValidator></P>
			<P><asp:Label id="Labelstatus" runat="server">状态：</asp:Label>
				<asp:DropDownList id="DropDownListbookstatus" runat="server"></asp:DropDownList></P>
			<P><asp:Label id="Labelauthor" runat="server">作者：</asp:Label>
				<asp:TextBox id="TextBoxauthor" runat="server"></asp:TextBox></P>
			<P><asp:Label id="Labelpublish" runat="server">出版社：</asp:Label>
				<asp:TextBox id="TextBoxpublish" runat="server"></asp:TextBox></P>
			<P><asp:Button id="Buttonadd" runat="server" Text="添加"></asp:Button>
				<asp:Button id="Buttonclear" runat="server" Text="清空" CausesValidation="False"></asp:Button></P>
			<P><asp:TextBox id="TextBoxresult" runat="server" ReadOnly="True"></asp:TextBox></P>
		</form>
	</body>
</HTML>
