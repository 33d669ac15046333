<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Picture_Links.aspx.cs" Inherits="Admin_Links_Picture_Links" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>图片链接</title></head>
<body>
<form id="form1" runat="server">
<h2>图片链接</h2>
<asp:DataList ID="ImgLink" runat="server" OnUpdateCommand="ImgLink_UpdateCommand" OnDeleteCommand="ImgLink_DeleteCommand">
<HeaderTemplate>名称 / 地址 / 图片 / 排序</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="linkname" runat="server" Text='<%# Eval("linkname") %>' />
<asp:TextBox ID="linkurl" runat="server" Text='<%# Eval("linkurl") %>' />
<asp:TextBox ID="linkimg" runat="server" Text='<%# Eval("linkimg") %>' />
<asp:TextBox ID="linkorder" runat="server" Text='<%# Eval("linkorder") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" />
<asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加链接：名称 <asp:TextBox ID="linkname" runat="server" />
 地址 <asp:TextBox ID="linkurl" runat="server" />
 图片 <asp:TextBox ID="linkimg" runat="server" />
 排序 <asp:TextBox ID="linkorder" runat="server" Text="0" />
 <asp:Button ID="Add" runat="server" Text="添加" OnClick="Update_Click" /></p>
</form>
</body>
</html>
