<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Method.aspx.cs" Inherits="Ajax_Method" %>
