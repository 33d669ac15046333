<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product_Nature.aspx.cs" Inherits="Admin_Product_Product_Nature" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>商品属性</title></head>
<body>
<form id="form1" runat="server">
<h2>商品属性</h2>
<asp:DataList ID="ziduan" runat="server">
<ItemTemplate><asp:TextBox ID="zid" runat="server" Text='<%# Eval("NATURENAME") %>' /></ItemTemplate>
</asp:DataList>
<p><asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" /></p>
</form>
</body>
</html>
