<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Text_Links.aspx.cs" Inherits="Admin_Links_Text_Links" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>文字链接</title></head>
<body>
<form id="form1" runat="server">
<h2>文字链接</h2>
<asp:DataList ID="Link" runat="server" OnUpdateCommand="Link_UpdateCommand" OnDeleteCommand="Link_DeleteCommand">
<HeaderTemplate>名称 / 地址 / 排序</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="linkname" runat="server" Text='<%# Eval("linkname") %>' />
<asp:TextBox ID="linkurl" runat="server" Text='<%# Eval("linkurl") %>' />
<asp:TextBox ID="linkorder" runat="server" Text='<%# Eval("linkorder") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" />
<asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加链接：名称 <asp:TextBox ID="linkname" runat="server" />
 地址 <asp:TextBox ID="linkurl" runat="server" />
 排序 <asp:TextBox ID="linkorder" runat="server" Text="0" />
 <asp:Button ID="SaveAdd" runat="server" Text="添加" OnClick="SaveAdd_Click" /></p>
</form>
</body>
</html>
