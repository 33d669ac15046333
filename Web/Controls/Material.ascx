<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Material.ascx.cs" Inherits="Controls_Material" %>
<h3>我的资料</h3>
<p>用户名 <asp:Label ID="UserName" runat="server" /> 等级 <asp:Label ID="GroupName" runat="server" /></p>
<p>邮箱 <asp:TextBox ID="useremail" runat="server" /> 姓名 <asp:TextBox ID="realname" runat="server" /></p>
<p>提示问题 <asp:TextBox ID="Question" runat="server" /> 答案 <asp:TextBox ID="answer" runat="server" /></p>
<p><asp:Button ID="Update" runat="server" Text="保存" OnClick="Update_Click" /></p>
