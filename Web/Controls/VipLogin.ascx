<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="VipLogin.ascx.cs" Inherits="Controls_VipLogin" %>
<h3>会员登录</h3>
<p>用户名 <asp:TextBox ID="UserName" runat="server" /> 密码 <asp:TextBox ID="PassWord" runat="server" TextMode="Password" /></p>
<p>验证码 <asp:TextBox ID="Number" runat="server" /> <asp:Image ID="Code" runat="server" ImageUrl="~/Captcha.ashx" AlternateText="验证码" />
 <asp:Button ID="Login" runat="server" Text="登录" OnClick="Login_Click" /></p>
