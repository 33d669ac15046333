<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="RecommentProduct.ascx.cs" Inherits="Controls_RecommentProduct" %>
<h3><asp:Image ID="RecommentImage" runat="server" ImageUrl="images/recomment.gif" AlternateText="推荐" /> 推荐热销</h3>
<asp:Repeater ID="RecommentProduct" runat="server" OnItemDataBound="RecommentProduct_ItemDataBound">
<ItemTemplate><p><a href='Product.aspx?ID=<%# Eval("proid") %>'><asp:Label ID="Name" runat="server" Text='<%# Eval("name") %>' /></a> <asp:Label ID="Price" runat="server" /></p></ItemTemplate>
</asp:Repeater>
