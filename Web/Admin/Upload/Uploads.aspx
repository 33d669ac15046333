<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Uploads.aspx.cs" Inherits="Admin_Upload_Uploads" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>批量上传图片</title></head>
<body>
<form id="form1" runat="server">
<h2>批量上传图片（加水印）</h2>
<p><asp:FileUpload ID="File1" runat="server" /></p>
<p><asp:FileUpload ID="File2" runat="server" /></p>
<p><asp:FileUpload ID="File3" runat="server" /></p>
<p><asp:FileUpload ID="File4" runat="server" /></p>
<p><asp:FileUpload ID="File5" runat="server" /></p>
<p><asp:FileUpload ID="File6" runat="server" /></p>
<p><asp:FileUpload ID="File7" runat="server" /></p>
<p><asp:FileUpload ID="File8" runat="server" /></p>
<p><asp:FileUpload ID="File9" runat="server" /></p>
<p><asp:FileUpload ID="File10" runat="server" /></p>
<p><asp:Button ID="Upload" runat="server" Text="上传" OnClick="Upload_Click" /></p>
</form>
</body>
</html>
