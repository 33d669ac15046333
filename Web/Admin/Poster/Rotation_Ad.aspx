<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Rotation_Ad.aspx.cs" Inherits="Admin_Poster_Rotation_Ad" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>图片轮换广告</title></head>
<body>
<form id="form1" runat="server">
<h2>图片轮换广告</h2>
<p>图片1 <asp:TextBox ID="pic1" runat="server" /> 链接 <asp:TextBox ID="pic1_lnk" runat="server" /> 文字 <asp:TextBox ID="pic1_txt" runat="server" /></p>
<p>图片2 <asp:TextBox ID="pic2" runat="server" /> 链接 <asp:TextBox ID="pic2_lnk" runat="server" /> 文字 <asp:TextBox ID="pic2_txt" runat="server" /></p>
<p>图片3 <asp:TextBox ID="pic3" runat="server" /> 链接 <asp:TextBox ID="pic3_lnk" runat="server" /> 文字 <asp:TextBox ID="pic3_txt" runat="server" /></p>
<p>图片4 <asp:TextBox ID="pic4" runat="server" /> 链接 <asp:TextBox ID="pic4_lnk" runat="server" /> 文字 <asp:TextBox ID="pic4_txt" runat="server" /></p>
<p><asp:Button ID="SaveAll" runat="server" Text="保存" OnClick="SaveAll_Click" /></p>
</form>
</body>
</html>
