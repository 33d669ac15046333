<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Input_Depost.aspx.cs" Inherits="Admin_User_Input_Depost" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员充值</title></head>
<body>
<form id="form1" runat="server">
<h2>会员充值</h2>
<p>会员 <asp:Label ID="UserName" runat="server" /></p>
<p>金额 <asp:TextBox ID="deposit" runat="server" /></p>
<p>备注 <textarea id="Content" runat="server" rows="3" cols="40"></textarea></p>
<p><asp:Button ID="Save" runat="server" Text="充值" OnClick="Save_Click" /> <asp:Button ID="Close" runat="server" Text="关闭" OnClick="Close_Click" /></p>
</form>
</body>
</html>
