<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ReadPro.aspx.cs" Inherits="Admin_ReadPro_ReadPro" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>采集商品</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<h2>采集商品</h2>
<p><asp:Label ID="Label2" runat="server" Text="分类" /> <asp:DropDownList ID="sjid" runat="server" AutoPostBack="true" OnSelectedIndexChanged="sjid_SelectedIndexChanged" />
 <asp:Label ID="Label1" runat="server" Text="品牌" /> <asp:DropDownList ID="ppname" runat="server" /></p>
<p><asp:Label ID="Label3" runat="server" Text="从" /> <asp:TextBox ID="AjaxDateFrom" runat="server" />
 <asp:ImageButton ID="CalendarAjaxFrom" runat="server" AlternateText="选择日期" />
 <cc1:CalendarExtender ID="CalendarExtender1" runat="server" TargetControlID="AjaxDateFrom" PopupButtonID="CalendarAjaxFrom" Format="yyyy-MM-dd" />
 <asp:Label ID="Label14" runat="server" Text="到" /> <asp:TextBox ID="AjaxDateTo" runat="server" />
 <asp:ImageButton ID="CalendarAjaxTo" runat="server" AlternateText="选择日期" />
 <cc1:CalendarExtender ID="CalendarExtender2" runat="server" TargetControlID="AjaxDateTo" PopupButtonID="CalendarAjaxTo" Format="yyyy-MM-dd" /></p>
<p><asp:Button ID="LoadPro" runat="server" Text="采集" OnClick="LoadPro_Click" /></p>
</form>
</body>
</html>
