<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Retrun_Order.aspx.cs" Inherits="Admin_Orders_Retrun_Order" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>退货订单</title></head>
<body>
<form id="form1" runat="server">
<h2>退货订单</h2>
<p><asp:Label ID="Label4" runat="server" Text="会员" /> <asp:TextBox ID="username" runat="server" />
 <asp:Label ID="Label6" runat="server" Text="订单号" /> <asp:TextBox ID="goods" runat="server" />
 <asp:Button ID="query" runat="server" Text="搜索" OnClick="query_Click" /></p>
<asp:DataList ID="OrderTh" runat="server" OnItemDataBound="OrderTh_ItemDataBound">
<HeaderTemplate>订单号 / 商品 / 会员 / 金额 / 状态</HeaderTemplate>
<ItemTemplate><%# Eval("OrderNo") %> <%# Eval("title") %> <%# Eval("username") %> <%# Eval("price") %> <asp:Label ID="statetuihuo" runat="server" /></ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
