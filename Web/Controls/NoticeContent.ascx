<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="NoticeContent.ascx.cs" Inherits="Controls_NoticeContent" %>
<h3><asp:Image ID="ProImage" runat="server" ImageUrl="images/notice.gif" AlternateText="网站公告" /></h3>
<div><asp:Label ID="NoticeContent" runat="server" /></div>
