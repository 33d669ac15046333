<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Add_Help.aspx.cs" Inherits="Admin_News_Add_Help" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>添加帮助</title></head>
<body>
<form id="form1" runat="server">
<h2>添加帮助</h2>
<p>标题 <asp:TextBox ID="Title" runat="server" /></p>
<p>类别 <asp:DropDownList ID="classs" runat="server" /></p>
<p>内容 <FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></p>
<p><asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" />
 <asp:Button ID="Remove" runat="server" Text="取消" OnClick="Remove_Click" />
 <asp:Button ID="ReturnPage" runat="server" Text="返回" OnClick="ReturnPage_Click" /></p>
<h3>帮助类别</h3>
<p><asp:DropDownList ID="HelpClass" runat="server" AutoPostBack="true" OnSelectedIndexChanged="HelpClass_SelectedIndexChanged" />
 名称 <asp:TextBox ID="HClassName" runat="server" /><asp:HiddenField ID="HClassID" runat="server" />
 <asp:Button ID="HelpInsert" runat="server" Text="添加" OnClick="HelpInsert_Click" />
 <asp:Button ID="HelpUpdate" runat="server" Text="修改" OnClick="HelpUpdate_Click" />
 <asp:Button ID="HelpDelete" runat="server" Text="删除" OnClick="HelpDelete_Click" /></p>
</form>
</body>
</html>
