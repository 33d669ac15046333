<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MyDepost.ascx.cs" Inherits="Controls_MyDepost" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<h3>我的预存款</h3>
<asp:Repeater ID="MyDepostList" runat="server">
<HeaderTemplate><table><tr><th>金额</th><th>时间</th><th>备注</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><%# Eval("deposits") %></td><td><%# Eval("depdate") %></td><td><%# Eval("content") %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
