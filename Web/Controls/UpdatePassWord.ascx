<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UpdatePassWord.ascx.cs" Inherits="Controls_UpdatePassWord" %>
<h3>修改密码</h3>
<asp:HiddenField ID="username" runat="server" />
<p>旧密码 <asp:TextBox ID="password" runat="server" TextMode="Password" /> 新密码 <asp:TextBox ID="password1" runat="server" TextMode="Password" />
 <asp:Button ID="UpdatePwd" runat="server" Text="修改" OnClick="UpdatePwd_Click" /></p>
