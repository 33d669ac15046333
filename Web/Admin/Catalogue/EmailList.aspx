<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EmailList.aspx.cs" Inherits="Admin_Catalogue_EmailList" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>邮件列表</title></head>
<body>
<form id="form1" runat="server">
<h2>邮件列表</h2>
<p>姓名 <asp:TextBox ID="selectkey" runat="server" /> <asp:Button ID="query" runat="server" Text="查询" OnClick="query_Click" /> <asp:Label ID="PageCount" runat="server" /></p>
<asp:DataList ID="EmailList" runat="server">
<HeaderTemplate>选择 / 姓名 / 邮箱</HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="CheckBox_Account" runat="server" /> <%# Eval("sname") %> <%# Eval("email") %></ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
<p><asp:Button ID="SelectAll" runat="server" OnClick="SelectAll_Click" /> <asp:Button ID="DeletePro" runat="server" Text="删除所选" OnClick="DeletePro_Click" />
 <a href="Cluster.aspx">群发邮件</a></p>
</form>
</body>
</html>
