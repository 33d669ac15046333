<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PresentProject.aspx.cs" Inherits="Admin_Shop_PresentProject" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>赠品方案</title></head>
<body>
<form id="form1" runat="server">
<h2>赠品方案</h2>
</form>
</body>
</html>
