<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product_Discount.aspx.cs" Inherits="Admin_Product_Product_Discount" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>商品折扣</title></head>
<body>
<form id="form1" runat="server">
<h2>商品折扣</h2>
<asp:DataList ID="DisCount" runat="server" OnDeleteCommand="Brand_DeleteCommand" OnUpdateCommand="DisCount_UpdateCommand" OnItemDataBound="DisCount_ItemDataBound">
<HeaderTemplate>分类 / 会员组 / 折扣 / 加减</HeaderTemplate>
<ItemTemplate>
<asp:Label ID="labclass" runat="server" /> <asp:Label ID="labgrpclass" runat="server" />
<asp:TextBox ID="zhekous" runat="server" Text='<%# Eval("zhekous") %>' /> <asp:TextBox ID="jiakuan" runat="server" Text='<%# Eval("jiakuan") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" />
<asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p><asp:Button ID="UpdateAll" runat="server" Text="全部修改" OnClick="UpdateAll_Click" /></p>
<p>添加：分类 <asp:DropDownList ID="category" runat="server" /> 会员组 <asp:DropDownList ID="grp" runat="server" />
 类型 <asp:DropDownList ID="type" runat="server"><asp:ListItem Value="1">本类折扣</asp:ListItem><asp:ListItem Value="7">部分折扣</asp:ListItem></asp:DropDownList>
 折扣 <asp:TextBox ID="zhekous" runat="server" /> 加减 <asp:TextBox ID="jiakuan" runat="server" Text="0" />
 <asp:Button ID="Add" runat="server" Text="添加" OnClick="Add_Click" /></p>
</form>
</body>
</html>
