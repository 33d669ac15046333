<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CartOne.ascx.cs" Inherits="Controls_CartOne" %>
<asp:DataList ID="ShowCart" runat="server" OnItemDataBound="ShowCart_ItemDataBound" OnDeleteCommand="ShowCart_DeleteCommand">
<ItemTemplate><asp:HyperLink ID="Titel" runat="server"><asp:Label ID="name" runat="server" /></asp:HyperLink> <asp:Label ID="imgurlone" runat="server" />
<asp:Label ID="SortAttrTwo" runat="server" /> <asp:Label ID="SortAttrOne" runat="server" /> 单价 <asp:Label ID="Price" runat="server" />
数量 <asp:TextBox ID="userbuy" runat="server" Text='<%# Eval("userbuy") %>' /><asp:HiddenField ID="PID" runat="server" Value='<%# Eval("SortID") %>' />
小计 <asp:Label ID="Total" runat="server" Text='<%# Eval("userbuy") %>' />
<asp:ImageButton ID="Del" runat="server" CommandName="delete" ImageUrl="images/delete.gif" AlternateText="删除" />
<a href='CartThird.aspx?id=<%# Eval("DetailID") %>&amp;DetailID=<%# Eval("DetailID") %>'>确认订单</a></ItemTemplate>
</asp:DataList>
<p>会员价合计 <asp:Label ID="realTotal" runat="server" /> 市场价合计 <asp:Label ID="totalPrice" runat="server" />
节省 <asp:Label ID="totalSpare" runat="server" />（<asp:Label ID="percentSpare" runat="server" />%）</p>
<p><asp:Button ID="Update" runat="server" Text="更新数量" OnClick="Update_Click" /> <asp:Button ID="Clear" runat="server" Text="清空购物车" OnClick="Clear_Click" />
<asp:HyperLink ID="continu" runat="server" NavigateUrl="~/Sorts.aspx" ImageUrl="images/continue.gif" Text="继续购物" />
<asp:HyperLink ID="checkout" runat="server" NavigateUrl="~/UserCenter.aspx?x=order&amp;url=goods" ImageUrl="images/checkout.gif" Text="我的订单" /></p>
