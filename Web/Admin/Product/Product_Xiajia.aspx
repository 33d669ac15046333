<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product_Xiajia.aspx.cs" Inherits="Admin_Product_Product_Xiajia" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>下架商品</title></head>
<body>
<form id="form1" runat="server">
<h2>下架商品</h2>
<p>名称 <asp:TextBox ID="namekey" runat="server" /> <asp:CheckBox ID="Fuzzy" runat="server" Text="模糊查询" />
 <asp:Button ID="query" runat="server" Text="查询" OnClick="query_Click" /> <asp:Label ID="PageCount" runat="server" /></p>
<asp:DataList ID="ProList" runat="server" OnItemDataBound="ProList_ItemDataBound">
<HeaderTemplate>选择 / ID / 名称</HeaderTemplate>
<ItemTemplate>
<asp:CheckBox ID="CheckItem" runat="server" /> <asp:Label ID="LblID" runat="server" Text='<%# Eval("id") %>' />
<asp:Label ID="RootLogName" runat="server" />
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
<p><asp:Button ID="SelectAll" runat="server" OnClick="SelectAll_Click" />
 <asp:Button ID="SelectDelete" runat="server" Text="删除所选" OnClick="SelectDelete_Click" />
 <asp:Button ID="DeleteAll" runat="server" Text="删除本页" OnClick="DeleteAll_Click" /></p>
</form>
</body>
</html>
