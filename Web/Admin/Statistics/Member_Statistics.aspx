<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Member_Statistics.aspx.cs" Inherits="Admin_Statistics_Member_Statistics" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员购买统计</title></head>
<body>
<form id="form1" runat="server">
<h2>会员购买统计</h2>
<p>从 <asp:TextBox ID="AjaxDateFrom" runat="server" /> <asp:ImageButton ID="CalendarAjaxFrom" runat="server" AlternateText="选择日期" />
 <cc1:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="AjaxDateFrom" PopupButtonID="CalendarAjaxFrom" Format="yyyy-MM-dd" />
 到 <asp:TextBox ID="AjaxDateTo" runat="server" /> <asp:ImageButton ID="CalendarAjaxTo" runat="server" AlternateText="选择日期" />
 <cc1:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="AjaxDateTo" PopupButtonID="CalendarAjaxTo" Format="yyyy-MM-dd" />
 <asp:Button ID="Statistics" runat="server" Text="统计" OnClick="Statistics_Click" /></p>
<p>会员 <asp:TextBox ID="namekey" runat="server" /> <asp:CheckBox ID="Fuzzy" runat="server" Text="模糊查询" /> <asp:Button ID="query" runat="server" Text="查询" OnClick="query_Click" /></p>
<asp:DataList ID="UserList" runat="server" OnItemDataBound="UserList_ItemDataBound">
<HeaderTemplate>会员 / 件数 / 金额</HeaderTemplate>
<ItemTemplate><asp:Label ID="lbname" runat="server" Text='<%# Eval("id") %>' /> <asp:Label ID="Label_Numb" runat="server" /> <asp:Label ID="Label_Paymoney" runat="server" /></ItemTemplate>
</asp:DataList>
<p>共 <asp:Label ID="Num" runat="server" /> 个会员 第 <asp:Label ID="PageNum" runat="server" /> 页（共 <asp:Label ID="PageEnd" runat="server" /> 页）<asp:Label ID="PageCount" runat="server" Text="1" Visible="false" />
 <asp:LinkButton ID="LinkButton1" runat="server" Text="首页" OnClick="LinkButton1_Click" /> <asp:LinkButton ID="LinkButton2" runat="server" Text="上一页" OnClick="LinkButton2_Click" />
 <asp:LinkButton ID="LinkButton3" runat="server" Text="下一页" OnClick="LinkButton3_Click" /> <asp:LinkButton ID="LinkButton4" runat="server" Text="末页" OnClick="LinkButton4_Click" />
 转到 <asp:TextBox ID="PageSize" runat="server" Text="1" /> <asp:Button ID="Button1" runat="server" Text="GO" OnClick="Button1_Click" /></p>
</form>
</body>
</html>
