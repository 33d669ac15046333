<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Advertising_User.aspx.cs" Inherits="Admin_User_Advertising_User" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员通知</title></head>
<body>
<form id="form1" runat="server">
<h2>给全体会员的通知</h2>
<p><textarea id="book" runat="server" rows="6" cols="60"></textarea></p>
<p><asp:Button ID="Save" runat="server" Text="发送" OnClick="Save_Click" /></p>
</form>
</body>
</html>
