<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Remittance.ascx" TagName="Remittance" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>汇款通知</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:Remittance ID="Remittance" runat="server" />
</form>
</body>
</html>
