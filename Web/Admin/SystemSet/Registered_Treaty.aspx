<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Registered_Treaty.aspx.cs" Inherits="Admin_SystemSet_Registered_Treaty" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>注册协议</title></head>
<body>
<form id="form1" runat="server">
<h2>会员注册协议</h2>
<p><FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></p>
<p><asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" /> <asp:Button ID="Remove" runat="server" Text="清空" OnClick="Remove_Click" />
 <asp:Button ID="ReturnPage" runat="server" Text="返回" OnClick="ReturnPage_Click" /></p>
</form>
</body>
</html>
