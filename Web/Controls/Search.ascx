<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Search.ascx.cs" Inherits="Controls_Search" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<h3><asp:Label ID="SortName" runat="server" /> <asp:Label ID="SortsName" runat="server" /></h3>
<asp:Image ID="ProImage" runat="server" ImageUrl="images/search.gif" AlternateText="搜索" />
<asp:Repeater ID="ProductList" runat="server" OnItemDataBound="ProductList_ItemDataBound" OnItemCommand="ProductList_ItemCommand">
<ItemTemplate><div><a href='Product.aspx?ID=<%# Eval("id") %>'><asp:Label ID="title" runat="server" Text='<%# Eval("title") %>' /></a>
价格 <asp:Label ID="Price" runat="server" /> 颜色 <asp:DropDownList ID="ddlcolor" runat="server" /> 尺码 <asp:DropDownList ID="ddlsize" runat="server" />
数量 <asp:TextBox ID="Number" runat="server" Text="1" /><asp:HiddenField ID="ProId" runat="server" Value='<%# Eval("id") %>' />
<asp:Button ID="StroageCartBtn" runat="server" Text="确定" /></div></ItemTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="Pager" runat="server" PageSize="12" OnPageChanged="Pager_PageChanged" />
