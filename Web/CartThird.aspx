<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/CartThird.ascx" TagName="CartThird" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>确认订单</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:CartThird ID="CartThird" runat="server" />
</form>
<%= new LoadTemplate.LoadHtml().Regular("{$InterPay}") %>
</body>
</html>
