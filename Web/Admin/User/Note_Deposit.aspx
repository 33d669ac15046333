<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Note_Deposit.aspx.cs" Inherits="Admin_User_Note_Deposit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>预存款备注</title></head>
<body>
<form id="form1" runat="server">
<h2>预存款备注</h2>
<p>会员 <asp:Label ID="UserName" runat="server" /></p>
<p>备注 <asp:Label ID="content" runat="server" /></p>
</form>
</body>
</html>
