<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DeleteImage.aspx.cs" Inherits="Admin_Product_DeleteImage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>清理图片</title></head>
<body>
<form id="form1" runat="server">
<h2>清理冗余图片</h2>
<p><asp:CheckBox ID="Product" runat="server" Text="商品图片" /> <asp:CheckBox ID="AD" runat="server" Text="广告图片" />
 <asp:CheckBox ID="Brand" runat="server" Text="品牌图片" /></p>
<p><asp:Button ID="Delete" runat="server" Text="删除冗余图片" OnClick="Delete_Click" /></p>
</form>
</body>
</html>
