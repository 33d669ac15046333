<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Sorts.ascx" TagName="Sorts" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>商品分类</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:Sorts ID="Sorts" runat="server" />
</form>
</body>
</html>
