<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="OnLine.ascx.cs" Inherits="Controls_OnLine" %>
<h3>在线客服</h3>
