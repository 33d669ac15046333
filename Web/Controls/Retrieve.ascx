<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Retrieve.ascx.cs" Inherits="Controls_Retrieve" %>
<h3>通过提示问题重设密码</h3>
<p>用户名 <asp:TextBox ID="username" runat="server" ReadOnly="true" /> 提示问题 <asp:Label ID="Question" runat="server" /></p>
<p>答案 <asp:TextBox ID="answer" runat="server" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="answer" ErrorMessage="请输入答案" /></p>
<p>新密码 <asp:TextBox ID="password4" runat="server" TextMode="Password" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="password4" ErrorMessage="请输入新密码" />
 <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="password4" ValidationExpression=".{6,}" ErrorMessage="密码至少6位" /></p>
<p>确认密码 <asp:TextBox ID="password3" runat="server" TextMode="Password" /> <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="password3" ErrorMessage="请再次输入新密码" />
 <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="password3" ControlToCompare="password4" ErrorMessage="两次输入的密码不一致" /></p>
<p><asp:Button ID="Update" runat="server" Text="重设密码" OnClick="Update_Click" /></p>
