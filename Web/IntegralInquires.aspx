<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/IntegralInquires.ascx" TagName="IntegralInquires" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>积分查询</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:IntegralInquires ID="IntegralInquires" runat="server" />
</form>
</body>
</html>
