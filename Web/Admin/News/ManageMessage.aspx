<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ManageMessage.aspx.cs" Inherits="Admin_News_ManageMessage" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>留言管理</title></head>
<body>
<form id="form1" runat="server">
<h2>留言管理</h2>
<asp:DataList ID="Message" runat="server" OnItemDataBound="Message_ItemDataBound">
<HeaderTemplate>选择 / 留言 / 留言人 / 时间 / 状态 / 操作</HeaderTemplate>
<ItemTemplate>
<asp:CheckBox ID="Remind" runat="server" />
<asp:Label ID="Content" runat="server" Text='<%# Eval("Words") %>' />
<%# Eval("username") %> <%# Eval("sendtime", "{0:yyyy-MM-dd}") %>
<asp:Image ID="StateImage" runat="server" AlternateText='<%# Eval("State").ToString() == "1" ? "已审核" : "未审核" %>' />
<a href='Message_Reply.aspx?Number=1&amp;MessageID=<%# Eval("id") %>'>回复</a>
<a href='Message_Reply.aspx?Number=2&amp;MessageID=<%# Eval("id") %>'>删除</a>
<a href='Message_Reply.aspx?Number=3&amp;MessageID=<%# Eval("ip") %>'>封IP</a>
<a href='Message_Reply.aspx?Number=4&amp;MessageID=<%# Eval("ip") %>'>解封</a>
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
<p><asp:Button ID="SelectAll" runat="server" OnClick="SelectAll_Click" />
 <asp:Button ID="DeletePro" runat="server" Text="删除所选" OnClick="DeletePro_Click" /></p>
</form>
</body>
</html>
