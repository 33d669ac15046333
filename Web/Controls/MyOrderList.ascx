<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MyOrderList.ascx.cs" Inherits="Controls_MyOrderList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<h3>我的订单</h3>
<p>收货人 <asp:TextBox ID="text_Search" runat="server" /> <asp:Button ID="search_But" runat="server" Text="搜索" OnClick="search_But_OnClick" /></p>
<table>
<asp:Repeater ID="OrderList" runat="server" OnItemDataBound="OrderList_ItemDataBound">
<HeaderTemplate><tr><th>订单号</th><th>商品</th><th>数量</th><th>会员</th><th>状态</th><th></th></tr></HeaderTemplate>
<ItemTemplate><tr><td><asp:Label ID="id" runat="server" Text='<%# Eval("id") %>' /> <%# Eval("OrderNo") %></td><td><asp:Label ID="Label1" runat="server" /></td>
<td><%# Eval("number") %></td><td><asp:Label ID="num" runat="server" /></td><td><asp:Label ID="sta" runat="server" /></td>
<td><asp:HyperLink ID="HyperLink2" runat="server" Text="查看" /></td></tr></ItemTemplate>
</asp:Repeater>
</table>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
