<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="User_List.aspx.cs" Inherits="Admin_User_User_List" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员列表</title></head>
<body>
<form id="form1" runat="server">
<h2>会员列表</h2>
<p>会员 <asp:TextBox ID="namekey" runat="server" /> <asp:CheckBox ID="Fuzzy" runat="server" Text="模糊查询" />
 <asp:Button ID="query" runat="server" Text="查询" OnClick="query_Click" /> <asp:Label ID="PageCount" runat="server" /></p>
<asp:DataList ID="ProList" runat="server" OnItemDataBound="ProList_ItemDataBound">
<HeaderTemplate>选择 / 会员 / 昵称 / 姓名 / 等级 / 最后登录</HeaderTemplate>
<ItemTemplate>
<asp:CheckBox ID="H_tdclass" runat="server" /> <a href='Edit_User.aspx?userID=<%# Eval("id") %>'><%# Eval("username") %></a>
<%# Eval("nickname") %> <%# Eval("realname") %> <asp:Label ID="lblMember" runat="server" Text='<%# Eval("id") %>' /> <%# Eval("actiondate", "{0:yyyy-MM-dd}") %>
<a href='Input_Depost.aspx?UserID=<%# HttpUtility.UrlEncode(Eval("username").ToString()) %>'>充值</a>
<a href='Single_Deposit_User.aspx?UserName=<%# HttpUtility.UrlEncode(Eval("username").ToString()) %>'>预存款</a>
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
<p><asp:Button ID="SelectAll" runat="server" OnClick="SelectAll_Click" /> <asp:Button ID="DeletePro" runat="server" Text="删除所选" OnClick="DeletePro_Click" /></p>
</form>
</body>
</html>
