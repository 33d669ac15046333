<%@ Page Language="C#" EnableEventValidation="false" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Register.ascx" TagName="Register" TagPrefix="uc" %>
<%@ Register Src="~/Controls/UserAgreement.ascx" TagName="UserAgreement" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员注册</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:Register ID="Register" runat="server" />
<uc:UserAgreement ID="UserAgreement" runat="server" />
</form>
</body>
</html>
