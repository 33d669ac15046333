<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TanChu.ascx.cs" Inherits="Controls_TanChu" %>
<div>弹出广告</div>
