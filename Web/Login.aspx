<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Login.ascx" TagName="Login" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员登录</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:Login ID="Login" runat="server" />
</form>
</body>
</html>
