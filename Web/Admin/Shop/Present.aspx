<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Present.aspx.cs" Inherits="Admin_Shop_Present" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>赠品管理</title></head>
<body>
<form id="form1" runat="server">
<h2>赠品管理</h2>
</form>
</body>
</html>
