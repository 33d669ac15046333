<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Retrieve.ascx" TagName="Retrieve" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>重设密码</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:Retrieve ID="Retrieve" runat="server" />
</form>
</body>
</html>
