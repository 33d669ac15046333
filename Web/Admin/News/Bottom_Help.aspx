<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Bottom_Help.aspx.cs" Inherits="Admin_News_Bottom_Help" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>帮助列表</title></head>
<body>
<form id="form1" runat="server">
<h2>帮助列表</h2>
<asp:DataList ID="HelpList" runat="server" OnItemDataBound="HelpList_ItemDataBound">
<HeaderTemplate>选择 / 标题 / 类别</HeaderTemplate>
<ItemTemplate>
<asp:CheckBox ID="CheckBox1" runat="server" />
<%# Eval("title") %>
[<asp:Label ID="num" runat="server" Text='<%# Eval("classid") %>' />]
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
<p><asp:Button ID="SelectAll" runat="server" OnClick="SelectAll_Click" />
 <asp:Button ID="DeletePro" runat="server" Text="删除所选" OnClick="DeletePro_Click" /></p>
</form>
</body>
</html>
