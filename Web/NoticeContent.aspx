<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/NoticeContent.ascx" TagName="NoticeContent" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>网站公告</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:NoticeContent ID="NoticeContent" runat="server" />
</form>
</body>
</html>
