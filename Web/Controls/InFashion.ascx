<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="InFashion.ascx.cs" Inherits="Controls_InFashion" %>
<h3><asp:Image ID="InFashion1" runat="server" ImageUrl="images/infashion1.gif" AlternateText="流行资讯" /> <asp:Image ID="InFashion2" runat="server" ImageUrl="images/infashion2.gif" AlternateText="" /></h3>
<asp:Repeater ID="InFash" runat="server" OnItemDataBound="InFash_ItemDataBound">
<ItemTemplate><p><%# Eval("newsname") %> <asp:Label ID="LabAddtime" runat="server" Text='<%# Eval("adminid") %>' /> <%# Eval("addtime", "{0:yyyy-MM-dd}") %></p></ItemTemplate>
</asp:Repeater>
