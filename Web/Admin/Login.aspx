<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Admin_LoginBak" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>管理员登录</title></head>
<body>
<form id="form1" runat="server">
<p>用户名：<asp:TextBox ID="UserName" runat="server" /></p>
<p>密　码：<asp:TextBox ID="PassWord" runat="server" TextMode="Password" /></p>
<p>验证码：<asp:TextBox ID="Number" runat="server" /> <asp:Image ID="Image2" runat="server" ImageUrl="~/Captcha.ashx" AlternateText="验证码" /></p>
<p><asp:ImageButton ID="Login" runat="server" AlternateText="登录" OnClick="Login_Click" /></p>
</form>
</body>
</html>
