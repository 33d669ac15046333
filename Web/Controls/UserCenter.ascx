<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UserCenter.ascx.cs" Inherits="Controls_UserCenter" %>
<asp:PlaceHolder ID="UserCenter" runat="server" />
