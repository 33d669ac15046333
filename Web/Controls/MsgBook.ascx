<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MsgBook.ascx.cs" Inherits="Controls_MsgBook" %>
<p>留言本：<asp:Label ID="MsgBook" runat="server" /></p>
