<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="NewProduct.ascx.cs" Inherits="Controls_NewProduct" %>
<h3>新品上架 <asp:HyperLink ID="NewMore" runat="server" NavigateUrl="~/NewsProduct.aspx" ImageUrl="images/more.gif" Text="更多" /></h3>
<asp:Repeater ID="NewProduct" runat="server" OnItemDataBound="NewProduct_ItemDataBound">
<ItemTemplate><p><a href='Product.aspx?ID=<%# Eval("id") %>'><asp:Label ID="lbproname" runat="server" Text='<%# Eval("name") %>' /></a> <asp:Label ID="Price" runat="server" /></p></ItemTemplate>
</asp:Repeater>
