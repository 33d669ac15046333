<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Manage_User.aspx.cs" Inherits="Admin_User_Manage_User" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>管理员帐号</title>
<script type="text/javascript">
// "权限" on an account ticks its menus and shortcuts; ticking writes them into the fields saved.
function pick(id, menu, shortcuts) {
  document.getElementById('Admin_ID').value = id; document.getElementById('Shortcuts_ID').value = id;
  document.getElementById('Admin_Menu').value = menu; document.getElementById('Shortcuts_Menu').value = shortcuts;
  tick('menu', menu); tick('short', shortcuts);
}
function tick(kind, list) {
  var chosen = ',' + list + ',', boxes = document.getElementsByClassName(kind);
  for (var i = 0; i < boxes.length; i++) boxes[i].checked = chosen.indexOf(',' + boxes[i].value + ',') >= 0;
}
function collect(kind, field) {
  var values = [], boxes = document.getElementsByClassName(kind);
  for (var i = 0; i < boxes.length; i++) if (boxes[i].checked) values.push(boxes[i].value);
  document.getElementById(field).value = values.join(',');
}
</script></head>
<body>
<form id="form1" runat="server">
<h2>管理员帐号</h2>
<asp:DataList ID="ManageUser" runat="server" OnUpdateCommand="ManageUser_UpdateCommand" OnDeleteCommand="ManageUser_DeleteCommand">
<HeaderTemplate>帐号 / 新密码</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="txt_admins" runat="server" Text='<%# Eval("admins") %>' /> <asp:TextBox ID="txt_password" runat="server" TextMode="Password" />
<asp:HiddenField ID="Menu" runat="server" Value='<%# Eval("menu") %>' /><asp:HiddenField ID="Shortcuts_r" runat="server" Value='<%# Eval("Shortcuts") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" /> <asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
<a href="javascript:void(0)" onclick="pick('<%# Eval("id") %>', '<%# HttpUtility.JavaScriptStringEncode(Eval("menu").ToString()) %>', '<%# HttpUtility.JavaScriptStringEncode(Eval("Shortcuts").ToString()) %>')">权限</a>
</ItemTemplate>
</asp:DataList>
<h3>菜单权限</h3>
<asp:Repeater ID="Mea" runat="server" OnItemDataBound="Mea_ItemDataBound">
<ItemTemplate><p><b><%# Eval("FolderName") %></b>
<asp:Repeater ID="HelpInfo" runat="server"><ItemTemplate><label><input type="checkbox" class="menu" value="<%# Eval("Permission") %>" onclick="collect('menu', 'Admin_Menu')" /><%# Eval("FolderName") %></label> </ItemTemplate></asp:Repeater></p>
</ItemTemplate>
</asp:Repeater>
<p><asp:HiddenField ID="Admin_ID" runat="server" /><asp:HiddenField ID="Admin_Menu" runat="server" /><asp:Button ID="MenuSave" runat="server" Text="保存菜单权限" OnClick="MenuSave_Click" /></p>
<h3>快捷方式</h3>
<p><asp:Repeater ID="ShortcutsRepeater" runat="server"><ItemTemplate><label><input type="checkbox" class="short" value="<%# Eval("id") %>" onclick="collect('short', 'Shortcuts_Menu')" /><%# Eval("FolderName") %></label> </ItemTemplate></asp:Repeater></p>
<p><asp:HiddenField ID="Shortcuts_ID" runat="server" /><asp:HiddenField ID="Shortcuts_Menu" runat="server" /><asp:Button ID="ShortcutsSave" runat="server" Text="保存快捷方式" OnClick="ShortcutsSave_Click" /></p>
</form>
</body>
</html>
