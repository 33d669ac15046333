<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="News_Add.aspx.cs" Inherits="Admin_News_News_Add" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>添加新闻</title></head>
<body>
<form id="form1" runat="server">
<h2>添加新闻</h2>
<p>标题 <asp:TextBox ID="newsname" runat="server" /></p>
<p>作者 <asp:TextBox ID="addname" runat="server" /></p>
<p>类别 <asp:DropDownList ID="category" runat="server" /></p>
<p>内容 <FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></p>
<p><asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" />
 <asp:Button ID="Remove" runat="server" Text="取消" OnClick="Remove_Click" />
 <asp:Button ID="ReturnPage" runat="server" Text="返回" OnClick="ReturnPage_Click" /></p>
</form>
</body>
</html>
