<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Nocice.ascx.cs" Inherits="Controls_Nocice" %>
<h3><asp:Image ID="NoticeImage" runat="server" ImageUrl="images/notice.gif" AlternateText="网站公告" /></h3>
<ul>
<asp:Repeater ID="NoticeList" runat="server">
<ItemTemplate><li><a href='NoticeContent.aspx?id=<%# Eval("newsid") %>'><%# Eval("newsname") %></a> <%# Eval("adddate", "{0:yyyy-MM-dd}") %></li></ItemTemplate>
</asp:Repeater>
</ul>
