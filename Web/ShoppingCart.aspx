<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/ShoppingCart.ascx" TagName="ShoppingCart" TagPrefix="uc" %>
<%@ Register Src="~/Controls/CartOne.ascx" TagName="CartOne" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>购物车</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:ShoppingCart ID="ShoppingCart" runat="server" />
<uc:CartOne ID="CartOne" runat="server" />
</form>
</body>
</html>
