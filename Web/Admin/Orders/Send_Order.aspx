<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Send_Order.aspx.cs" Inherits="Admin_Orders_Send_Order" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>发货单</title></head>
<body>
<form id="form1" runat="server">
<h2>发货单 <asp:Label ID="GoodOrder" runat="server" /></h2>
<p>订单号 <asp:Label ID="OrderGood" runat="server" /> / <asp:Label ID="Goods" runat="server" /> 会员 <asp:Label ID="User" runat="server" /> (<asp:Label ID="UserName" runat="server" />)</p>
<p>姓名 <asp:Label ID="realname" runat="server" /> 收货人 <asp:Label ID="recepit" runat="server" /> 地址 <asp:Label ID="address" runat="server" />
 邮编 <asp:Label ID="postcode" runat="server" /> 电话 <asp:Label ID="usertel" runat="server" /> 邮箱 <asp:Label ID="useremail" runat="server" /></p>
<asp:DataList ID="Purchase" runat="server" OnItemDataBound="Purchase_ItemDataBound">
<HeaderTemplate>商品 / 颜色 / 数量 / 单价 / 可选颜色 / 可选规格</HeaderTemplate>
<ItemTemplate><%# Eval("title") %> <%# Eval("color") %> <%# Eval("number") %> <%# Eval("price") %> <asp:Label ID="Price" runat="server" /> <asp:Label ID="Size" runat="server" /></ItemTemplate>
</asp:DataList>
<p><input type="button" value="打印" onclick="window.print();" /></p>
</form>
</body>
</html>
