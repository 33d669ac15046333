<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/MsgBook.ascx" TagName="MsgBook" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>留言本</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:MsgBook ID="MsgBook" runat="server" />
</form>
</body>
</html>
