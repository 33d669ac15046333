<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Admin_Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>后台管理</title></head>
<body>
<form id="form1" runat="server">
<ul id="menu">
<asp:Repeater ID="Mea" runat="server"><ItemTemplate>
<li class='<%# GetSelect("true", Eval("website").ToString()) %>'><a href='<%# Eval("url") %>'><%# Eval("title") %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
<ul id="shortcuts">
<asp:Repeater ID="LNKMark" runat="server"><ItemTemplate>
<li><a href='<%# Eval("url") %>' target='<%# Eval("target") %>'><%# Eval("searchword") %></a></li>
</ItemTemplate></asp:Repeater>
</ul>
<p>管理员：<asp:Label ID="Manager" runat="server" />
 会员数：<asp:Label ID="UserCount" runat="server" />
 预存款总额：<asp:Label ID="Deposits" runat="server" />
 已成交订单商品数：<asp:Label ID="OrderSumPaid" runat="server" />
 <asp:LinkButton ID="Logout" runat="server" OnClick="Logout_Click">退出</asp:LinkButton></p>
</form>
</body>
</html>
