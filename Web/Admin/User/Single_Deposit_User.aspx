<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Single_Deposit_User.aspx.cs" Inherits="Admin_User_Single_Deposit_User" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员预存款</title></head>
<body>
<form id="form1" runat="server">
<h2>会员预存款</h2>
<asp:DataList ID="Deposit" runat="server" OnItemDataBound="Deposit_ItemDataBound">
<HeaderTemplate>选择 / 金额 / 时间 / 备注</HeaderTemplate>
<ItemTemplate><asp:CheckBox ID="select" runat="server" /> <%# Eval("deposits") %> <%# Eval("actiondate") %> <%# Eval("content") %></ItemTemplate>
</asp:DataList>
<p>共 <asp:Label ID="Num" runat="server" /> 条 第 <asp:Label ID="PageNum" runat="server" /> 页（共 <asp:Label ID="PageEnd" runat="server" /> 页）<asp:Label ID="PageCount" runat="server" Text="1" Visible="false" />
 <asp:LinkButton ID="LinkButton1" runat="server" Text="首页" OnClick="LinkButton1_Click" /> <asp:LinkButton ID="LinkButton2" runat="server" Text="上一页" OnClick="LinkButton2_Click" />
 <asp:LinkButton ID="LinkButton3" runat="server" Text="下一页" OnClick="LinkButton3_Click" /> <asp:LinkButton ID="LinkButton4" runat="server" Text="末页" OnClick="LinkButton4_Click" />
 转到 <asp:TextBox ID="PageSize" runat="server" Text="1" /> <asp:Button ID="Button1" runat="server" Text="GO" OnClick="Button1_Click" /></p>
<p><asp:Button ID="SelectAll" runat="server" Text="全选" OnClick="SelectAll_Click" /> <asp:Button ID="DeletePro" runat="server" Text="删除所选" OnClick="DeletePro_Click" /></p>
</form>
</body>
</html>
