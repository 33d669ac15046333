<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SoldOut.ascx.cs" Inherits="Controls_SoldOut" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<h3><asp:Label ID="SortName" runat="server" /> <asp:Label ID="SortsName" runat="server" /></h3>
<asp:Image ID="ProImage" runat="server" ImageUrl="images/soldout.gif" AlternateText="" />
<asp:Repeater ID="ProductList" runat="server" OnItemDataBound="ProductList_ItemDataBound">
<ItemTemplate><div><a href='Product.aspx?ID=<%# Eval("proid") %>'><asp:Label ID="ProName" runat="server" Text='<%# Eval("proname") %>' /></a>
价格 <asp:Label ID="Price" runat="server" /> 尺寸 <asp:DropDownList ID="ddl_size" runat="server" /> 颜色 <asp:DropDownList ID="ddl_color" runat="server" /></div></ItemTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="Pager" runat="server" PageSize="12" OnPageChanged="Pager_PageChanged" />
