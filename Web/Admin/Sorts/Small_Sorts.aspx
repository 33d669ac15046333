<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Small_Sorts.aspx.cs" Inherits="Admin_Sorts_Small_Sorts" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>商品小类</title></head>
<body>
<form id="form1" runat="server">
<h2>商品小类</h2>
<p>大类：<asp:DropDownList ID="Category" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Category_SelectedIndexChanged" />
 当前：<asp:Label ID="Cate" runat="server" /><asp:HiddenField ID="categoryid" runat="server" /></p>
<asp:DataList ID="SmallSort" runat="server" OnUpdateCommand="SmallSort_UpdateCommand" OnDeleteCommand="SmallSort_DeleteCommand">
<HeaderTemplate>名称 / 排序</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="sortTxt" runat="server" Text='<%# Eval("sort") %>' />
<asp:TextBox ID="sortssort" runat="server" Text='<%# Eval("sortsorder") %>' /><asp:HiddenField ID="sortsCategory" runat="server" Value='<%# Eval("categoryid") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" />
<asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加小类：名称 <asp:TextBox ID="sort" runat="server" />
 排序 <asp:TextBox ID="sortsorder" runat="server" Text="0" />
 <asp:Button ID="Add" runat="server" Text="添加" OnClick="Update_Click" /></p>
</form>
</body>
</html>
