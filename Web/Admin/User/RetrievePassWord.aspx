<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RetrievePassWord.aspx.cs" Inherits="Admin_User_RetrievePassWord" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>找回密码</title></head>
<body>
<form id="form1" runat="server">
<h2>找回会员密码</h2>
<p>会员 <asp:TextBox ID="UserName" runat="server" /></p>
<p>提示问题 <asp:DropDownList ID="ProBlem" runat="server"><asp:ListItem Value="">请选择问题</asp:ListItem><asp:ListItem>您最喜欢的颜色？</asp:ListItem>
<asp:ListItem>您的出生地？</asp:ListItem><asp:ListItem>您母亲的名字？</asp:ListItem></asp:DropDownList></p>
<p>答案 <asp:TextBox ID="Answer" runat="server" /></p>
<p><asp:Button ID="FindPassWord" runat="server" Text="找回密码" OnClick="FindPassWord_Click" /></p>
</form>
</body>
</html>
