<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShowyAd.aspx.cs" Inherits="Admin_Poster_ShowyAd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>漂浮广告</title></head>
<body>
<form id="form1" runat="server">
<h2>漂浮广告</h2>
<p>启用：<asp:RadioButton ID="IsYes" runat="server" GroupName="piaofu" Text="是" /> <asp:RadioButton ID="IsNo" runat="server" GroupName="piaofu" Text="否" /></p>
<p>图片 <asp:TextBox ID="piaofupic" runat="server" /> 链接 <asp:TextBox ID="piaofuurl" runat="server" /></p>
<p><asp:Button ID="SaveAll" runat="server" Text="保存" OnClick="SaveAll_Click" /></p>
</form>
</body>
</html>
