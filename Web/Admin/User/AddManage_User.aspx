<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AddManage_User.aspx.cs" Inherits="Admin_User_AddManage_User" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>添加管理员</title>
<script type="text/javascript">
// Ticking a menu or shortcut writes the ticked ones into the field saved with the account.
function collect(kind, field) {
  var values = [], boxes = document.getElementsByClassName(kind);
  for (var i = 0; i < boxes.length; i++) if (boxes[i].checked) values.push(boxes[i].value);
  document.getElementById(field).value = values.join(',');
}
</script></head>
<body>
<form id="form1" runat="server">
<h2>添加管理员</h2>
<p>帐号 <asp:TextBox ID="ManageU" runat="server" /> 密码 <asp:TextBox ID="Pwd" runat="server" TextMode="Password" /></p>
<p>找回密码问题 <asp:DropDownList ID="ProBlem" runat="server"><asp:ListItem Value="">请选择问题</asp:ListItem><asp:ListItem>您最喜欢的颜色？</asp:ListItem>
<asp:ListItem>您的出生地？</asp:ListItem><asp:ListItem>您母亲的名字？</asp:ListItem></asp:DropDownList> 答案 <asp:TextBox ID="Answer" runat="server" /></p>
<h3>菜单权限</h3>
<asp:Repeater ID="Mea" runat="server" OnItemDataBound="Mea_ItemDataBound">
<ItemTemplate><p><label><input type="checkbox" class="menu" value="<%# Eval("Name") %>" onclick="collect('menu', 'ManageUser_ctl00_MangeMenu')" /><b><%# Eval("Name") %></b></label>
<asp:Repeater ID="MenuChildRepeater" runat="server"><ItemTemplate><label><input type="checkbox" class="menu" value="<%# Eval("Name") %>" onclick="collect('menu', 'ManageUser_ctl00_MangeMenu')" /><%# Eval("Name") %></label> </ItemTemplate></asp:Repeater></p>
</ItemTemplate>
</asp:Repeater>
<h3>快捷方式</h3>
<p><asp:Repeater ID="ShortcutsRepeater" runat="server"><ItemTemplate><label><input type="checkbox" class="short" value="<%# Eval("ID") %>" onclick="collect('short', 'ManageUser_ctl00_ShortMenu')" /><%# Eval("Name") %></label> </ItemTemplate></asp:Repeater></p>
<p><asp:HiddenField ID="ManageUser_ctl00_MangeMenu" runat="server" /><asp:HiddenField ID="ManageUser_ctl00_ShortMenu" runat="server" />
 <asp:Button ID="ManageAdd" runat="server" Text="添加" OnClick="ManageAdd_Click" /></p>
</form>
</body>
</html>
