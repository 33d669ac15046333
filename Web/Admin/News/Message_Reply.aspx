<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Message_Reply.aspx.cs" Inherits="Admin_News_Message_Reply" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>留言回复</title></head>
<body>
<form id="form1" runat="server">
<h2>留言回复</h2>
<asp:HiddenField ID="MessageID" runat="server" />
<p>留言 <textarea id="words" runat="server" rows="4" cols="60"></textarea></p>
<p>回复 <textarea id="reply" runat="server" rows="4" cols="60"></textarea></p>
<p>审核：<asp:RadioButton ID="IsYes" runat="server" GroupName="state" Text="通过" /> <asp:RadioButton ID="IsNo" runat="server" GroupName="state" Text="不通过" /></p>
<p><asp:Button ID="MessageUpdate" runat="server" Text="保存" OnClick="MessageUpdate_Click" /></p>
</form>
</body>
</html>
