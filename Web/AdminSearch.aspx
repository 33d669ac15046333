<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/AdminSearch.ascx" TagName="AdminSearch" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>搜索</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:AdminSearch ID="AdminSearch" runat="server" />
</form>
</body>
</html>
