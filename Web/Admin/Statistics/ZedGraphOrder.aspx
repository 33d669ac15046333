<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ZedGraphOrder.aspx.cs" Inherits="Admin_Statistics_ZedGraphOrder" %>
<%@ Register Assembly="ZedGraph.Web" Namespace="ZedGraph.Web" TagPrefix="zgw" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>订单统计</title></head>
<body>
<form id="form1" runat="server">
<h2>订单统计</h2>
<zgw:ZedGraphWeb ID="ZedGraph2" runat="server" Width="640" Height="400" OnRenderGraph="ZedGraph2_RenderGraph" />
</form>
</body>
</html>
