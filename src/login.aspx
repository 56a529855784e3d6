<%@ Page language="c#" Codebehind="login.aspx.cs" AutoEventWireup="false" Inherits="library.login" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>login</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<P><asp:Label id="Labelusername" runat="server">用户名：</asp:Label>
				<asp:TextBox id="TextBoxusername" runat="server"></asp:TextBox></P>
			<P><asp:Label id="Labelpwd" runat="server">密码：</asp:Label>
				<asp:TextBox id="TextBoxpwd" runat="server" TextMode="Password"></asp:TextBox></P>
			<P><asp:ImageButton id="ImageButton1" runat="server" ImageUrl="login.png" AlternateText="登录"></asp:ImageButton></P>
			<P><asp:Label id="Labelerrorinfo" runat="server" ForeColor="Red">用户名或密码错误！</asp:Label></P>
		</form>
	</body>
</HTML>
