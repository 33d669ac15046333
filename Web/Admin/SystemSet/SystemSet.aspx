<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SystemSet.aspx.cs" Inherits="Admin_SystemSet_SystemSet" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>网站设置</title></head>
<body>
<form id="form1" runat="server">
<h2>网站设置</h2>
<asp:HiddenField ID="ID" runat="server" />
<p>网站名称 <asp:TextBox ID="webname" runat="server" /></p>
<p>网址 <asp:TextBox ID="weburl" runat="server" /></p>
<p>Logo <asp:TextBox ID="weblogo" runat="server" /></p>
<p>邮箱 <asp:TextBox ID="webemail" runat="server" /></p>
<p>地址 <asp:TextBox ID="address" runat="server" /></p>
<p>邮编 <asp:TextBox ID="postcode" runat="server" /></p>
<p>电话 <asp:TextBox ID="tel" runat="server" /></p>
<p>QQ <asp:TextBox ID="qq" runat="server" /></p>
<p>版权 <asp:TextBox ID="copyright" runat="server" /></p>
<p>背景 <asp:TextBox ID="webbj1" runat="server" /></p>
<p>图片9 <asp:TextBox ID="webimg9" runat="server" /></p>
<p>图片10 <asp:TextBox ID="webimg10" runat="server" /></p>
<p>标题 <asp:TextBox ID="title" runat="server" /></p>
<p>关键字 <asp:TextBox ID="keywords" runat="server" /></p>
<p>热门词1 <asp:TextBox ID="keywords1" runat="server" /></p>
<p>热门词2 <asp:TextBox ID="keywords2" runat="server" /></p>
<p>热门词3 <asp:TextBox ID="keywords3" runat="server" /></p>
<p>热门词4 <asp:TextBox ID="keywords4" runat="server" /></p>
<p>热门词5 <asp:TextBox ID="keywords5" runat="server" /></p>
<p>描述 <textarea id="content" runat="server" rows="3" cols="60"></textarea></p>
<p>水印 <asp:RadioButton ID="CloseMark" runat="server" GroupName="Mark" Text="关闭" /> <asp:RadioButton ID="ImageMark" runat="server" GroupName="Mark" Text="图片水印" />
 <asp:RadioButton ID="TextMark" runat="server" GroupName="Mark" Text="文字水印" /></p>
<p>水印文字 <asp:TextBox ID="TextContent" runat="server" /> 水印图片 <asp:TextBox ID="ImageMarkUrl" runat="server" /></p>
<p><asp:Button ID="Update" runat="server" Text="保存" OnClick="Update_Click" /></p>
</form>
</body>
</html>
