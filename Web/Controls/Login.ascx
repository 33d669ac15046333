<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Login.ascx.cs" Inherits="Controls_Login" %>
<div id="login_Dl" runat="server">
<asp:Image ID="LoginImage" runat="server" ImageUrl="images/login.gif" AlternateText="会员登录" EnableViewState="false" />
<p>用户名 <asp:TextBox ID="UserName" runat="server" /> 密码 <asp:TextBox ID="PassWord" runat="server" TextMode="Password" /></p>
<p>验证码 <asp:TextBox ID="Number" runat="server" /> <asp:Image ID="Code" runat="server" ImageUrl="~/Captcha.ashx" AlternateText="验证码" />
 <asp:Button ID="Login" runat="server" Text="登录" OnClick="Login_Click" /> <a href="Regual.aspx">注册</a></p>
</div>
<div id="login_Yz" runat="server">
<div id="loginCont" runat="server">
<p>欢迎您，<asp:Label ID="ShopUserName" runat="server" />（<asp:Label ID="GradeName" runat="server" />）
 <asp:LinkButton ID="linkBut" runat="server" Text="退出" OnClick="linkBut_OnClick" /></p>
</div>
<p>购物车：<asp:Label ID="ProNum" runat="server" /> 件商品，共 <asp:Label ID="TotalPrice" runat="server" /> 元</p>
</div>
