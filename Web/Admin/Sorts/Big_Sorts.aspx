<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Big_Sorts.aspx.cs" Inherits="Admin_Sorts_Big_Sorts" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>商品大类</title></head>
<body>
<form id="form1" runat="server">
<h2>商品大类</h2>
<asp:DataList ID="Category" runat="server" OnUpdateCommand="Category_UpdateCommand" OnDeleteCommand="Category_DeleteCommand">
<HeaderTemplate>名称 / 图片 / 排序</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="Categorys" runat="server" Text='<%# Eval("categorys") %>' />
<asp:TextBox ID="photo" runat="server" Text='<%# Eval("photo") %>' />
<asp:TextBox ID="categoryorder" runat="server" Text='<%# Eval("categoryorder") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" />
<asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加大类：名称 <asp:TextBox ID="Categorys" runat="server" />
 图片 <asp:TextBox ID="photo" runat="server" />
 排序 <asp:TextBox ID="categoryorder" runat="server" Text="0" />
 <asp:Button ID="Add" runat="server" Text="添加" OnClick="Add_Click" /></p>
</form>
</body>
</html>
