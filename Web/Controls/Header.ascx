<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Header.ascx.cs" Inherits="Controls_Header" %>
<div id="header"><a href="/">首页</a> <div id="loginDiv" runat="server" style="display:inline"></div></div>
