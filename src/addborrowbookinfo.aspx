<%@ Page language="c#" Codebehind="addborrowbookinfo.aspx.cs" AutoEventWireup="false" Inherits="library.addborrowbookinfo" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>addborrowbookinfo</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P><asp:Label id="Labelinsertborrerinfo" runat="server" Font-Bold="True">借书登记</asp:Label></P>
			<P><asp:Label id="Labelbooknumber" runat="server">图书编号：</asp:Label>
				<asp:TextBox id="TextBoxbooknumber" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="TextBoxbooknumber" ErrorMessage="图书编号不能为空"></asp:RequiredFieldValidator></P>
			<P><asp:Label id="Labelbookname" runat="server">图书名称：</asp:Label>
				<asp:TextBox id="TextBoxbookname" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="TextBoxbookname" ErrorMessage="图书名称不能为空"></asp:RequiredFieldValidator></P>
			<P><asp:Label id="Labelborrower" runat="server">借书人：</asp:Label>
				<asp:TextBox id="TextBoxborrower" runat="server"></asp:TextBox>
				<asp:RequiredFieldValidator id="RequiredFieldValidator3" runat="server" ControlToValidate="TextBoxborrower" ErrorMessage="借书人不能为空"></asp:RequiredFieldValidator></P>
			<P><asp:Label id="Labelbegindate" runat="server">借书日期：</asp:Label>
				<asp:TextBox id="TextBoxstartdate" runat="server" ReadOnly="True"></asp:TextBox></P>
			<P><asp:Button id="Buttonconfirm" runat="server" Text="确定"></asp:Button>
				<asp:Button id="Buttoncancel" runat="server" Text="取消" CausesValidation="False"></asp:Button></P>
			<P><asp:Label id="Labelresult" runat="server" ForeColor="Red">借书登记成功！</asp:Label></P>
		</form>
	</body>
</HTML>
