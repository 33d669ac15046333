<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReadBrand.aspx.cs" Inherits="Admin_ReadPro_ReadBrand" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>采集品牌</title></head>
<body>
<form id="form1" runat="server">
<h2>采集品牌</h2>
<p>企业 <asp:DropDownList ID="sjid" runat="server" /> <asp:Button ID="ReadBrands" runat="server" Text="读取品牌" OnClick="ReadBrands_Click" /></p>
</form>
</body>
</html>
