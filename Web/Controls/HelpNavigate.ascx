<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="HelpNavigate.ascx.cs" Inherits="Controls_HelpNavigate" %>
<asp:Repeater ID="HelpNavigate" runat="server" OnItemDataBound="HelpNavigate_ItemDataBound">
<ItemTemplate><div><b><%# Eval("classs") %></b>
<asp:Repeater ID="HelpArticle" runat="server"><ItemTemplate> <%# Eval("title") %></ItemTemplate></asp:Repeater></div></ItemTemplate>
</asp:Repeater>
