<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Cluster.aspx.cs" Inherits="Admin_Catalogue_Cluster" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>群发邮件</title></head>
<body>
<form id="form1" runat="server">
<h2>群发邮件</h2>
<p>收件人（以逗号分隔）<asp:TextBox ID="tomail" runat="server" Width="400" /></p>
<p>标题 <asp:TextBox ID="Title" runat="server" /></p>
<p>内容 <textarea id="content" runat="server" rows="8" cols="60"></textarea></p>
<p><asp:Button ID="Send" runat="server" Text="发送" OnClick="Send_Click" /></p>
</form>
</body>
</html>
