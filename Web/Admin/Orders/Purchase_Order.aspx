<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Purchase_Order.aspx.cs" Inherits="Admin_Orders_Purchase_Order" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>采购单</title></head>
<body>
<form id="form1" runat="server">
<h2>采购单 <asp:Label ID="Goods" runat="server" /></h2>
<p>订单号 <asp:Label ID="OrderGood" runat="server" /> 会员 <asp:Label ID="User" runat="server" /> 打印时间 <asp:Label ID="DataTime" runat="server" /></p>
<asp:DataList ID="Purchase" runat="server" OnItemDataBound="Purchase_ItemDataBound">
<HeaderTemplate>商品 / 数量 / 单价</HeaderTemplate>
<ItemTemplate><asp:Label ID="goods" runat="server" /> <%# Eval("number") %> <asp:Label ID="sellmoney" runat="server" /></ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
