<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Content.aspx.cs" Inherits="Admin_Content" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>控制面板</title></head>
<body>
<form id="form1" runat="server">
<h2>控制面板</h2>
<p>待处理订单 <asp:Label ID="PendingOrder" runat="server" /> 会员总数 <asp:Label ID="NewUserCount" runat="server" />
 已通过评论 <asp:Label ID="CommentsNumber" runat="server" /> 留言 <asp:Label ID="NewWordsCount" runat="server" /></p>
<h3>项目建议</h3>
<p><textarea id="Suggestions" runat="server" rows="4" cols="60"></textarea></p>
<p>验证码 <asp:TextBox ID="Code" runat="server" /> <asp:Image ID="Image2" runat="server" ImageUrl="~/Captcha.ashx" AlternateText="验证码" />
 <asp:Button ID="Button1" runat="server" Text="提交建议" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
