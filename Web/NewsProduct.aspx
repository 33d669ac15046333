<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/SoldOut.ascx" TagName="SoldOut" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>新品上架</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:SoldOut ID="SoldOut" runat="server" />
</form>
</body>
</html>
