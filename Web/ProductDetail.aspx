<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/ProductXj.ascx" TagName="ProductXj" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>商品详情</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:ProductXj ID="ProductXj" runat="server" />
</form>
</body>
</html>
