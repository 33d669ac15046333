<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Grade_User.aspx.cs" Inherits="Admin_User_Grade_User" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员等级</title></head>
<body>
<form id="form1" runat="server">
<h2>会员等级</h2>
<asp:DataList ID="GradeUser" runat="server" OnUpdateCommand="GradeUser_UpdateCommand" OnDeleteCommand="GradeUser_DeleteCommand">
<HeaderTemplate>名称 / 积分要求 / 排序 / 价格列 / 等级</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="grpname" runat="server" Text='<%# Eval("grpname") %>' /> <asp:TextBox ID="grpscore" runat="server" Text='<%# Eval("grpscore") %>' />
<asp:TextBox ID="grporder" runat="server" Text='<%# Eval("grporder") %>' /> <asp:TextBox ID="price" runat="server" Text='<%# Eval("price") %>' />
<asp:TextBox ID="Grade" runat="server" Text='<%# Eval("Grade") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" /> <asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加等级：名称 <asp:TextBox ID="grpname" runat="server" /> 积分要求 <asp:TextBox ID="grpscore" runat="server" /> 排序 <asp:TextBox ID="grporder" runat="server" />
 价格列 <asp:TextBox ID="price" runat="server" /> 等级 <asp:TextBox ID="Grade" runat="server" /> <asp:Button ID="ManageAdd" runat="server" Text="添加" OnClick="ManageAdd_Click" /></p>
</form>
</body>
</html>
