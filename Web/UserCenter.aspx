<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/UserNavigate.ascx" TagName="UserNavigate" TagPrefix="uc" %>
<%@ Register Src="~/Controls/UserCenter.ascx" TagName="UserCenter" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>会员中心</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:UserNavigate ID="UserNavigate" runat="server" />
<uc:UserCenter ID="UserCenter" runat="server" />
</form>
</body>
</html>
