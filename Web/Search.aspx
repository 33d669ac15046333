<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Search.ascx" TagName="Search" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>搜索</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:Search ID="Search" runat="server" />
</form>
</body>
</html>
