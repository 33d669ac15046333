<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsClass.aspx.cs" Inherits="Admin_News_NewsClass" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>新闻分类</title></head>
<body>
<form id="form1" runat="server">
<h2>新闻分类</h2>
<asp:DataList ID="NewsClass" runat="server" OnUpdateCommand="NewsClass_UpdateCommand" OnDeleteCommand="NewsClass_DeleteCommand">
<HeaderTemplate>名称 / 排序 / 图片</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="category" runat="server" Text='<%# Eval("category") %>' />
<asp:TextBox ID="categoryorder" runat="server" Text='<%# Eval("categoryorder") %>' />
<asp:TextBox ID="photo" runat="server" Text='<%# Eval("photo") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" />
<asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加分类：名称 <asp:TextBox ID="category" runat="server" />
 排序 <asp:TextBox ID="categoryorder" runat="server" Text="0" />
 图片 <asp:TextBox ID="photo" runat="server" />
 <asp:Button ID="Add" runat="server" Text="添加" OnClick="Add_Click" /></p>
</form>
</body>
</html>
