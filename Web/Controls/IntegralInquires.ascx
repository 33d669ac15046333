<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="IntegralInquires.ascx.cs" Inherits="Controls_IntegralInquires" %>
<h3>积分查询</h3>
