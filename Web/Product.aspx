<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Product.ascx" TagName="Product" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>商品</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:Product ID="Product" runat="server" />
</form>
</body>
</html>
