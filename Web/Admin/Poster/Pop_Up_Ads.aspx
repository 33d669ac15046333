<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pop_Up_Ads.aspx.cs" Inherits="Admin_Poster_Pop_Up_Ads" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>弹出广告</title></head>
<body>
<form id="form1" runat="server">
<h2>弹出广告</h2>
<p>启用：<asp:RadioButton ID="IsYes" runat="server" GroupName="tanchu" Text="是" /> <asp:RadioButton ID="IsNo" runat="server" GroupName="tanchu" Text="否" /></p>
<p>地址 <asp:TextBox ID="tanurl" runat="server" /></p>
<p>宽 <asp:TextBox ID="tanwidth" runat="server" /> 高 <asp:TextBox ID="tanheight" runat="server" /></p>
<p>左 <asp:TextBox ID="tanleft" runat="server" /> 上 <asp:TextBox ID="tantop" runat="server" /></p>
<p><asp:Button ID="SaveAll" runat="server" Text="保存" OnClick="SaveAll_Click" /></p>
</form>
</body>
</html>
