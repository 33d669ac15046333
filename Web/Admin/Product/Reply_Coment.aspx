<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Reply_Coment.aspx.cs" Inherits="Admin_Product_Reply_Coment" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>回复评论</title></head>
<body>
<form id="form1" runat="server">
<h2>回复评论</h2>
<p>评论：<asp:Label ID="reviewcontent" runat="server" /><asp:HiddenField ID="reviewid" runat="server" /></p>
<p>回复：<textarea id="reply" runat="server" rows="4" cols="60"></textarea></p>
<p><asp:Button ID="replys" runat="server" Text="回复" OnClick="replys_Click" /></p>
</form>
</body>
</html>
