<%@ Page language="c#" Codebehind="left.aspx.cs" AutoEventWireup="false" Inherits="library.left" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<HTML>
	<HEAD>
		<title>left</title>
	</HEAD>
	<body>
		<P><asp:HyperLink id="HyperLinkaddbook" runat="server" NavigateUrl="addbook.aspx" Target="main">添加图书</asp:HyperLink></P>
		<P><asp:HyperLink id="HyperLinkquery" runat="server" NavigateUrl="querybook.aspx" Target="main">查询图书</asp:HyperLink></P>
		<P><asp:HyperLink id="HyperLinkborrow" runat="server" NavigateUrl="addborrowbookinfo.aspx" Target="main">借书登记</asp:HyperLink></P>
	</body>
</HTML>
