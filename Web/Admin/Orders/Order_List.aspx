<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Order_List.aspx.cs" Inherits="Admin_Orders_Order_List" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>订单列表</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<h2>订单列表</h2>
<p><a href="Order_List.aspx">全部</a> <a href="Order_List.aspx?state=2">已付款</a> <a href="Order_List.aspx?state=3">已发货</a>
 <a href="Order_List.aspx?state=4">已收货</a> <a href="Order_List.aspx?state=5">完成</a> <a href="Order_List.aspx?state=6">退款</a>
 <a href="Retrun_Order.aspx">退货订单</a></p>
<p><asp:Label ID="Label4" runat="server" Text="会员" /> <asp:TextBox ID="username" runat="server" />
 <asp:Label ID="Label6" runat="server" Text="订单号" /> <asp:TextBox ID="goods" runat="server" />
 <asp:Label ID="Label11" runat="server" Text="收货人" /> <asp:TextBox ID="recepit" runat="server" />
 <asp:Label ID="Label12" runat="server" Text="状态" /> <asp:DropDownList ID="state" runat="server">
<asp:ListItem Value="">全部</asp:ListItem><asp:ListItem Value="0">未付款</asp:ListItem><asp:ListItem Value="2">已付款</asp:ListItem>
<asp:ListItem Value="3">已发货</asp:ListItem><asp:ListItem Value="4">已收货</asp:ListItem><asp:ListItem Value="5">完成</asp:ListItem><asp:ListItem Value="6">退款</asp:ListItem>
</asp:DropDownList></p>
<p><asp:Label ID="Label13" runat="server" Text="下单时间" /> <asp:TextBox ID="AjaxDateFrom" runat="server" />
 <asp:ImageButton ID="CalendarAjaxFrom" runat="server" AlternateText="选择日期" />
 <cc1:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="AjaxDateFrom" PopupButtonID="CalendarAjaxFrom" Format="yyyy-MM-dd" />
 <asp:Label ID="Label14" runat="server" Text="到" /> <asp:TextBox ID="AjaxDateTo" runat="server" />
 <asp:ImageButton ID="CalendarAjaxTo" runat="server" AlternateText="选择日期" />
 <cc1:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="AjaxDateTo" PopupButtonID="CalendarAjaxTo" Format="yyyy-MM-dd" />
 <asp:Button ID="query" runat="server" Text="搜索" OnClick="query_Click" /></p>
<asp:DataList ID="OrderList" runat="server" OnItemDataBound="OrderList_ItemDataBound">
<HeaderTemplate>订单号 / 商品 / 会员 / 收货人 / 金额 / 时间 / 状态</HeaderTemplate>
<ItemTemplate>
<a href='Purchase_Order.aspx?OrderNo=<%# HttpUtility.UrlEncode(Eval("OrderNo").ToString()) %>&amp;username=<%# HttpUtility.UrlEncode(Eval("username").ToString()) %>'><%# Eval("OrderNo") %></a>
<%# Eval("title") %> × <%# Eval("number") %> <asp:Label ID="username" runat="server" /> <asp:Label ID="userto" runat="server" /> <%# Eval("recepit") %>
<%# Eval("price") %> <%# Eval("AddTime", "{0:yyyy-MM-dd HH:mm}") %> <asp:Label ID="state" runat="server" />
<a href='Send_Order.aspx?OrderGoods=<%# HttpUtility.UrlEncode(Eval("OrderNo").ToString()) %>&amp;username=<%# HttpUtility.UrlEncode(Eval("username").ToString()) %>'>发货单</a>
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
