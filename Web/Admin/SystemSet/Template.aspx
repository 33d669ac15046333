<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Template.aspx.cs" Inherits="Admin_SystemSet_Template" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>选择模板</title></head>
<body>
<form id="form1" runat="server">
<h2>选择模板</h2>
<asp:DataList ID="ImageFile" runat="server" RepeatColumns="3" OnUpdateCommand="ImageFile_UpdateCommand" OnItemDataBound="ImageFile_ItemDataBound">
<ItemTemplate>
<img src='<%# Eval("Image") %>' alt='<%# Eval("cName") %>' width="160" /><br />
<asp:Label ID="TNameT" runat="server" Text='<%# Eval("cName") %>' /> <asp:Button ID="Button1" runat="server" CommandName="update" Text="使用此模板" />
</ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
