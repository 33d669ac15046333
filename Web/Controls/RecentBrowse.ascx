<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="RecentBrowse.ascx.cs" Inherits="Controls_RecentBrowse" %>
<h3>最近浏览</h3>
