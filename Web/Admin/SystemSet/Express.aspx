<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Express.aspx.cs" Inherits="Admin_SystemSet_Express" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>快递公司</title></head>
<body>
<form id="form1" runat="server">
<h2>快递公司</h2>
<p><asp:Button ID="Button1" runat="server" Text="入库快递" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="出库快递" OnClick="Button2_Click" />
 <asp:Button ID="Button3" runat="server" Text="短信回执" OnClick="Button3_Click" /> <asp:Button ID="Button4" runat="server" Text="短信设置" OnClick="Button4_Click" /></p>
<asp:DataList ID="Express" runat="server" OnUpdateCommand="Express_UpdateCommand" OnDeleteCommand="Express_DeleteCommand">
<HeaderTemplate>名称 / 排序</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="classss" runat="server" Text='<%# Eval("classs") %>' /> <asp:TextBox ID="helporders" runat="server" Text='<%# Eval("helporder") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" /> <asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
<a href='PrintExpress.aspx?expressid=<%# HttpUtility.UrlEncode(Eval("classs").ToString()) %>&amp;type=<%# Eval("classid") %>'>快递单样式</a>
</ItemTemplate>
</asp:DataList>
<p>添加快递：名称 <asp:TextBox ID="classs" runat="server" /> 排序 <asp:TextBox ID="helporder" runat="server" Text="0" />
 <asp:Button ID="Add" runat="server" Text="添加" OnClick="Add_Click" /></p>
</form>
</body>
</html>
