<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Sorts.ascx.cs" Inherits="Controls_Sorts" %>
<asp:Repeater ID="Sorts" runat="server" OnItemDataBound="Sorts_ItemDataBound">
<ItemTemplate><div><a href='Category.aspx?id=<%# Eval("categoryid") %>'><%# Eval("categorys") %></a>
<asp:Repeater ID="SortsSub" runat="server"><ItemTemplate> <a href='Class.aspx?ClassID=<%# Eval("sortsid") %>'><%# Eval("sortsname") %></a></ItemTemplate></asp:Repeater></div></ItemTemplate>
</asp:Repeater>
