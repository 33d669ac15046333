<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Category.ascx" TagName="Category" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>商品分类</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:Category ID="Category" runat="server" />
</form>
</body>
</html>
