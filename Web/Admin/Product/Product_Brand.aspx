<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product_Brand.aspx.cs" Inherits="Admin_Product_Product_Brand" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>商品品牌</title>
<script type="text/javascript">
// The logo frame (../Upload/Upload.aspx) hands back "folder,name" of the saved image.
function onupload(names) { document.getElementById('pingpaiphoto').value = names.replace(',', ''); }
function Frame_size() { }
</script></head>
<body>
<form id="form1" runat="server">
<h2>商品品牌</h2>
<asp:DataList ID="Brand" runat="server">
<HeaderTemplate>选择 / 名称 / Logo / 排序</HeaderTemplate>
<ItemTemplate>
<asp:CheckBox ID="Brand_check" runat="server" />
<asp:TextBox ID="pingpainame" runat="server" Text='<%# Eval("pingpainame") %>' />
<asp:TextBox ID="pingpaiphoto" runat="server" Text='<%# Eval("pingpaiphoto") %>' />
<asp:TextBox ID="pingpaiorder" runat="server" Text='<%# Eval("pingpaiorder") %>' />
</ItemTemplate>
</asp:DataList>
<p><asp:Button ID="SaveAll" runat="server" Text="保存" OnClick="SaveAll_Click" />
 <asp:Button ID="DeleteSelect" runat="server" Text="删除所选" OnClick="DeleteSelect_Click" /></p>
<p>添加品牌：名称 <asp:TextBox ID="pingpainame" runat="server" /> Logo <asp:TextBox ID="pingpaiphoto" runat="server" />
 排序 <asp:TextBox ID="pingpaiorder" runat="server" Text="0" /> <asp:Button ID="Add" runat="server" Text="添加" OnClick="Add_Click" /></p>
<p><iframe src="../Upload/Upload.aspx?path=/UpLoadFiles/UpPrize/" width="400" height="60"></iframe></p>
</form>
</body>
</html>
