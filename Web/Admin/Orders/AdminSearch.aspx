<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminSearch.aspx.cs" Inherits="Admin_Orders_AdminSearch" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>代客下单</title></head>
<body>
<form id="form1" runat="server">
<h2>代客下单</h2>
<asp:Repeater ID="ProductList" runat="server" OnItemDataBound="ProductList_ItemDataBound" OnItemCommand="ProductList_ItemCommand">
<ItemTemplate><p>
<asp:Label ID="ProId" runat="server" Text='<%# Eval("id") %>' /> <asp:Label ID="Title" runat="server" Text='<%# Eval("Title") %>' />
<asp:Label ID="Price" runat="server" /> 颜色 <asp:DropDownList ID="ddlColor" runat="server" /> 规格 <asp:DropDownList ID="ddlSize" runat="server" />
数量 <asp:TextBox ID="txtBuyCount" runat="server" Text="1" /> <asp:Button ID="Buy" runat="server" Text="加入订单" CommandName="buy" />
</p></ItemTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
