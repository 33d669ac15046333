<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddOrder.aspx.cs" Inherits="Admin_Orders_AddOrder" %>
<!DOCTYPE html>
<html>
<head><title>添加订单</title></head>
<body>
<h2>添加订单</h2>
<form action="AdminSearch.aspx" method="get"><input type="hidden" name="open" value="Brand" />
<p>代客下单：会员 <input type="text" name="Search" /> 品牌 <input type="text" name="Brand" /> <input type="submit" value="查找商品" /></p>
</form>
</body>
</html>
