<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ProSortAd.aspx.cs" Inherits="Admin_Poster_ProSortAd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>分类广告</title></head>
<body>
<form id="form1" runat="server">
<h2>分类广告</h2>
<p>分类 <asp:DropDownList ID="category" runat="server" /> 图片 <asp:TextBox ID="photo" runat="server" /></p>
<p><asp:Button ID="SaveAll" runat="server" Text="保存" OnClick="SaveAll_Click" /></p>
</form>
</body>
</html>
