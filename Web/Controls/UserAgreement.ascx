<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UserAgreement.ascx.cs" Inherits="Controls_UserAgreement" %>
<h3>注册协议</h3>
<div id="userAgrDiv" runat="server"></div>
