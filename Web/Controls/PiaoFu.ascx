<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="PiaoFu.ascx.cs" Inherits="Controls_PiaoFu" %>
<div>飘浮广告</div>
