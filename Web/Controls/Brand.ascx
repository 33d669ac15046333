<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Brand.ascx.cs" Inherits="Controls_Brand" %>
<h3><asp:Label ID="SortName" runat="server" Text="品牌" /> <asp:Label ID="SortsName" runat="server" Text="BRAND" /></h3>
<asp:Image ID="BrandImage" runat="server" ImageUrl="images/brand.gif" AlternateText="品牌" />
<ul>
<asp:Repeater ID="BrandList" runat="server">
<ItemTemplate><li><a href='Search.aspx?FileName=Brand&amp;Brand=<%# Eval("id") %>'><%# Eval("pingpainame") %></a></li></ItemTemplate>
</asp:Repeater>
</ul>
