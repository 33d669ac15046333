<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CartThird.ascx.cs" Inherits="Controls_CartThird" %>
<h3>确认订单 <asp:Label ID="OrderGoods" runat="server" /></h3>
<asp:DataList ID="ShowCart" runat="server" OnItemDataBound="ShowCart_ItemDataBound">
<ItemTemplate><asp:HyperLink ID="GoodUrl" runat="server" Text="修改" /> <asp:Label ID="ProductGUID" runat="server" /> <asp:Label ID="GoodName" runat="server" />
单价 <asp:Label ID="Price" runat="server" /> 小计 <asp:Label ID="TotalPrices" runat="server" Text='<%# Eval("num") %>' /></ItemTemplate>
</asp:DataList>
<p>总重量 <asp:Label ID="weight" runat="server" /> 商品金额 <asp:Label ID="realTotal" runat="server" /></p>
<p>收货人 <asp:Label ID="recepit" runat="server" /> 邮箱 <asp:Label ID="useremail" runat="server" /> 地址 <asp:Label ID="useraddr" runat="server" />
电话 <asp:Label ID="usertel" runat="server" /> 邮编 <asp:Label ID="userpost" runat="server" /></p>
<p>配送方式 <asp:Label ID="express" runat="server" /> <asp:Label ID="Delivery" runat="server" /> 支付方式 <asp:Label ID="subject" runat="server" />
订单总额 <asp:Label ID="OrderTotal" runat="server" /></p>
