<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PresentProjectManage.aspx.cs" Inherits="Admin_Shop_PresentProjectManage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>空间使用</title></head>
<body>
<form id="form1" runat="server">
<h2>商品图片空间使用</h2>
<asp:DataList ID="Folder" runat="server" OnItemDataBound="Folder_ItemDataBound">
<HeaderTemplate>文件夹 / 大小</HeaderTemplate>
<ItemTemplate>
<%# Eval("name") %> <asp:Image ID="Image2" runat="server" ImageUrl="~/Admin/Shop/bar.gif" AlternateText="" />
<asp:Label ID="showfolderSize" runat="server" Text='<%# Eval("size") %>' />
</ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
