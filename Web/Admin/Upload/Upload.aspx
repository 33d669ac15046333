<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Upload.aspx.cs" Inherits="Admin_Upload_Upload" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>上传图片</title></head>
<body>
<form id="form1" runat="server">
<asp:HiddenField ID="Path" runat="server" />
<asp:FileUpload ID="File1" runat="server" /> <asp:Button ID="Upload" runat="server" Text="上传" OnClick="Upload_Click" />
</form>
</body>
</html>
