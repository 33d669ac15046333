<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Provice.aspx.cs" Inherits="Admin_SystemSet_Provice" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>省份</title></head>
<body>
<form id="form1" runat="server">
<h2>省份</h2>
<p><asp:Button ID="Button1" runat="server" Text="公司信息" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="认证" OnClick="Button2_Click" />
 <asp:Button ID="Button3" runat="server" Text="参数" OnClick="Button3_Click" /> <asp:Button ID="Button4" runat="server" Text="省份" OnClick="Button4_Click" /> <a href="City.aspx">城市</a></p>
<asp:DataList ID="Provice" runat="server" OnUpdateCommand="Provice_UpdateCommand" OnDeleteCommand="Provice_DeleteCommand">
<HeaderTemplate>省份 / 排序</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="category" runat="server" Text='<%# Eval("category") %>' /> <asp:TextBox ID="categoryorder" runat="server" Text='<%# Eval("categoryorder") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" /> <asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加省份：<asp:TextBox ID="category" runat="server" /> 排序 <asp:TextBox ID="categoryorder" runat="server" /> <asp:Button ID="Add" runat="server" Text="添加" OnClick="Add_Click" /></p>
</form>
</body>
</html>
