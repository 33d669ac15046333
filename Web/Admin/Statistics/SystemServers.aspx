<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SystemServers.aspx.cs" Inherits="Admin_Statistics_SystemServers" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>服务器信息</title></head>
<body>
<form id="form1" runat="server">
<h2>服务器信息</h2>
<table>
<tr><td>服务器名称</td><td><asp:Label ID="ServerName" runat="server" /></td></tr>
<tr><td>计算机名</td><td><asp:Label ID="MachineName" runat="server" /></td></tr>
<tr><td>操作系统</td><td><asp:Label ID="ServerOS" runat="server" /></td></tr>
<tr><td>.NET 版本</td><td><asp:Label ID="ServerNet" runat="server" /></td></tr>
<tr><td>Web 服务器</td><td><asp:Label ID="ServerSoft" runat="server" /></td></tr>
<tr><td>站点路径</td><td><asp:Label ID="ServerPath" runat="server" /></td></tr>
<tr><td>脚本超时(秒)</td><td><asp:Label ID="ServerTimeOut" runat="server" /></td></tr>
<tr><td>CPU 数量</td><td><asp:Label ID="CpuSum" runat="server" /></td></tr>
<tr><td>CPU 类型</td><td><asp:Label ID="CpuType" runat="server" /></td></tr>
<tr><td>时区</td><td><asp:Label ID="ServerArea" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
