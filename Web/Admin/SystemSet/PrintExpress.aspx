<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="PrintExpress.aspx.cs" Inherits="Admin_SystemSet_PrintExpress" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>快递单样式</title></head>
<body>
<form id="form1" runat="server">
<h2>快递单样式：<%= HttpUtility.HtmlEncode(ExpressName) %></h2>
<asp:HiddenField ID="hdwidthR" runat="server" /><asp:HiddenField ID="hdheightR" runat="server" />
<asp:HiddenField ID="f_namelR" runat="server" /><asp:HiddenField ID="f_nametR" runat="server" />
<asp:HiddenField ID="f_youbianlR" runat="server" /><asp:HiddenField ID="f_youbiantR" runat="server" />
<asp:HiddenField ID="f_addresslR" runat="server" /><asp:HiddenField ID="f_addresstR" runat="server" />
<asp:HiddenField ID="f_comcitylR" runat="server" /><asp:HiddenField ID="f_comcitytR" runat="server" />
<asp:HiddenField ID="f_phonelR" runat="server" /><asp:HiddenField ID="f_phonetR" runat="server" />
<asp:HiddenField ID="f_movephonelR" runat="server" /><asp:HiddenField ID="f_movephonetR" runat="server" />
<asp:HiddenField ID="f_companylR" runat="server" /><asp:HiddenField ID="f_companytR" runat="server" />
<asp:HiddenField ID="s_namelR" runat="server" /><asp:HiddenField ID="s_nametR" runat="server" />
<asp:HiddenField ID="s_youbianlR" runat="server" /><asp:HiddenField ID="s_youbiantR" runat="server" />
<asp:HiddenField ID="s_addresslR" runat="server" /><asp:HiddenField ID="s_addresstR" runat="server" />
<asp:HiddenField ID="s_comcitylR" runat="server" /><asp:HiddenField ID="s_comcitytR" runat="server" />
<asp:HiddenField ID="s_phonelR" runat="server" /><asp:HiddenField ID="s_phonetR" runat="server" />
<asp:HiddenField ID="s_movephonelR" runat="server" /><asp:HiddenField ID="s_movephonetR" runat="server" />
<asp:HiddenField ID="s_companylR" runat="server" /><asp:HiddenField ID="s_companytR" runat="server" />
<p>纸张 宽 <input type="text" value="<%= hdwidth %>" onchange="document.getElementById('hdwidthR').value = this.value;" />
 高 <input type="text" value="<%= hdheight %>" onchange="document.getElementById('hdheightR').value = this.value;" /></p>
<table><tr><th>项目</th><th>左</th><th>上</th></tr>
<% foreach (string field in new[] { "f_name|寄件人", "f_youbian|寄件邮编", "f_address|寄件地址", "f_comcity|寄件城市", "f_phone|寄件电话", "f_movephone|寄件手机", "f_company|寄件单位", "s_name|收件人", "s_youbian|收件邮编", "s_address|收件地址", "s_comcity|收件城市", "s_phone|收件电话", "s_movephone|收件手机", "s_company|收件单位" }) { string[] f = field.Split('|'); %>
<tr><td><%= f[1] %></td><td><input type="text" name="<%= f[0] %>l" value="<%= ((HiddenField)FindControl(f[0] + "lR")).Value %>" onchange="document.getElementById('<%= f[0] %>lR').value = this.value;" /></td>
<td><input type="text" name="<%= f[0] %>t" value="<%= ((HiddenField)FindControl(f[0] + "tR")).Value %>" onchange="document.getElementById('<%= f[0] %>tR').value = this.value;" /></td></tr>
<% } %>
</table>
<p><asp:Button ID="UpdateStyle" runat="server" Text="保存样式" OnClick="UpdateStyle_Click" /></p>
<p>打印：<asp:CheckBox ID="Rf_name" runat="server" Text="寄件人" /> <asp:CheckBox ID="Rf_address" runat="server" Text="寄件地址" /> <asp:CheckBox ID="Rf_tel" runat="server" Text="寄件电话" />
 <asp:CheckBox ID="Rf_zip" runat="server" Text="寄件邮编" /> <asp:CheckBox ID="Rs_name" runat="server" Text="收件人" /> <asp:CheckBox ID="Rs_address" runat="server" Text="收件地址" />
 <asp:CheckBox ID="Rs_tel" runat="server" Text="收件电话" /> <asp:CheckBox ID="Rs_zip" runat="server" Text="收件邮编" /> <asp:CheckBox ID="Rs_phone" runat="server" Text="收件手机" />
 <asp:Button ID="Update" runat="server" Text="保存" OnClick="Update_Click" /></p>
</form>
</body>
</html>
