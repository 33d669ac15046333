<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Category.ascx.cs" Inherits="Controls_Category" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<p><asp:HyperLink ID="ClassName" runat="server" /> &gt; <asp:Label ID="SortsName" runat="server" /></p>
<asp:Image ID="ProImage" runat="server" ImageUrl="images/category.gif" AlternateText="分类" />
<asp:Repeater ID="ProductList" runat="server" OnItemDataBound="ProductList_ItemDataBound" OnItemCommand="ProductList_ItemCommand">
<ItemTemplate><div><a href='Product.aspx?ID=<%# Eval("id") %>'><asp:Label ID="PriceSubject" runat="server" Text='<%# Eval("name") %>' /></a>
价格 <asp:Label ID="Price" runat="server" /> 尺寸 <asp:DropDownList ID="ddlSize" runat="server" /> 颜色 <asp:DropDownList ID="ddlColor" runat="server" />
数量 <asp:TextBox ID="txtqty" runat="server" Text="1" /><asp:HiddenField ID="HiddenID" runat="server" Value='<%# Eval("id") %>' />
<asp:Button ID="CarBuy" runat="server" Text="加入购物车" /></div></ItemTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="Pager" runat="server" PageSize="12" OnPageChanged="Pager_PageChanged" />
