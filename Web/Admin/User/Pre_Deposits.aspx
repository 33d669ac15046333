<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pre_Deposits.aspx.cs" Inherits="Admin_User_Pre_Deposits" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>预存款统计</title></head>
<body>
<form id="form1" runat="server">
<h2>预存款统计</h2>
<p>姓名 <asp:TextBox ID="realname" runat="server" /> <asp:Button ID="query" runat="server" Text="查询" OnClick="query_Click" /> <asp:Label ID="PageCount" runat="server" /></p>
<asp:DataList ID="Deposit" runat="server" OnItemDataBound="Deposit_ItemDataBound">
<HeaderTemplate>会员 / 姓名 / 总计 / 还款 / 余款</HeaderTemplate>
<ItemTemplate>
<%# Eval("username") %> <asp:Label ID="realname" runat="server" Text='<%# Eval("id") %>' /> <asp:Label ID="deposit" runat="server" />
<asp:Label ID="repayment" runat="server" /> <asp:Label ID="remainder" runat="server" />
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
