<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Notice_Deposit.aspx.cs" Inherits="Admin_User_Notice_Deposit" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>预存款记录</title></head>
<body>
<form id="form1" runat="server">
<h2>预存款记录</h2>
<p>会员 <asp:TextBox ID="realname" runat="server" /> <asp:Button ID="query" runat="server" Text="查询" OnClick="query_Click" /> <asp:Label ID="PageCount" runat="server" /></p>
<asp:DataList ID="Deposit" runat="server" OnItemDataBound="Deposit_ItemDataBound" OnUpdateCommand="Deposit_UpdateCommand">
<HeaderTemplate>会员 / 金额 / 时间 / 来源 / 备注</HeaderTemplate>
<ItemTemplate>
<%# Eval("username") %> <%# Eval("deposits") %> <%# Eval("actiondate") %> <asp:Label ID="statut" runat="server" Text='<%# Eval("statut") %>' />
<a href='Note_Deposit.aspx?id=<%# Eval("id") %>'>备注</a> <asp:Button ID="update" runat="server" CommandName="update" Text="处理" />
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
</form>
</body>
</html>
