<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SetEmail.aspx.cs" Inherits="Admin_Catalogue_SetEmail" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>邮件设置</title></head>
<body>
<form id="form1" runat="server">
<h2>邮件设置</h2>
<p>SMTP服务器 <asp:TextBox ID="webbj5" runat="server" /> 端口 <asp:TextBox ID="webbj6" runat="server" /></p>
<p>账号 <asp:TextBox ID="webbj7" runat="server" /> 密码 <asp:TextBox ID="webbj8" runat="server" /></p>
<p>发件人 <asp:TextBox ID="webbj9" runat="server" /></p>
<p><asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" /> <asp:Button ID="Remove" runat="server" Text="返回" OnClick="Remove_Click" /></p>
</form>
</body>
</html>
