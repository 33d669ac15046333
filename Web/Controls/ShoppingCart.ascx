<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ShoppingCart.ascx.cs" Inherits="Controls_ShoppingCart" %>
<h3>购物车</h3>
<table>
<asp:Repeater ID="CartList" runat="server" OnItemDataBound="CartList_ItemDataBound" OnItemCommand="CartList_ItemCommand">
<HeaderTemplate><tr><th></th><th>商品</th><th>型号</th><th>规格</th><th>数量</th><th>价格</th><th></th></tr></HeaderTemplate>
<ItemTemplate><tr><td><asp:HyperLink ID="goodslist" runat="server"><asp:Image ID="Image2" runat="server" AlternateText="" /></asp:HyperLink></td>
<td><asp:HyperLink ID="goodslist1" runat="server"><asp:Label ID="Label1" runat="server" /></asp:HyperLink></td><td><asp:Label ID="Label5" runat="server" /></td>
<td><%# Eval("color") %></td><td><%# Eval("number") %></td><td><asp:Label ID="Price" runat="server" /></td>
<td><asp:HiddenField ID="IdToDelete" runat="server" Value='<%# Eval("id") %>' /><asp:LinkButton ID="btnOpearteCategory" runat="server" Text="删除" /></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<p><asp:HyperLink ID="btn_shopping" runat="server" NavigateUrl="~/Sorts.aspx" ImageUrl="images/shopping.gif" Text="继续购物" />
<asp:HyperLink ID="btn_order" runat="server" NavigateUrl="~/UserCenter.aspx?x=order&amp;url=goods" ImageUrl="images/order.gif" Text="我的订单" /></p>
