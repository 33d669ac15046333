<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SetShowNum.aspx.cs" Inherits="Admin_SystemSet_SetShowNum" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>显示数量设置</title></head>
<body>
<form id="form1" runat="server">
<h2>显示数量设置</h2>
<p>新上架产品（天） <asp:TextBox ID="newProduct" runat="server" /></p>
<p>热销产品（天） <asp:TextBox ID="TextBox1" runat="server" /></p>
<p>品牌推荐（天） <asp:TextBox ID="TextBox2" runat="server" /></p>
<p><asp:Button ID="up_But" runat="server" Text="保存" OnClick="up_But_OnClick" /></p>
</form>
</body>
</html>
