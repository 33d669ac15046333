<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="NewsList.aspx.cs" Inherits="Admin_News_NewsList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>新闻列表</title></head>
<body>
<form id="form1" runat="server">
<h2>新闻列表</h2>
<asp:DataList ID="NewsList" runat="server" OnItemDataBound="NewsList_ItemDataBound">
<HeaderTemplate>选择 / 标题 / 类别 / 作者 / 时间</HeaderTemplate>
<ItemTemplate>
<asp:CheckBox ID="CheckBox1" runat="server" />
<a href='News_Edit.aspx?id=<%# Eval("newsid") %>'><%# Eval("newsname") %></a>
[<asp:Label ID="type" runat="server" Text='<%# Eval("categoryid") %>' />]
<%# Eval("addname") %> <%# Eval("adddate", "{0:yyyy-MM-dd}") %>
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
<p><asp:Button ID="SelectAll" runat="server" OnClick="SelectAll_Click" />
 <asp:Button ID="DeletePro" runat="server" Text="删除所选" OnClick="DeletePro_Click" /></p>
</form>
</body>
</html>
