<%@ Page Language="C#" %>
<%@ Register Src="~/Controls/Header.ascx" TagName="Header" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Sorts.ascx" TagName="Sorts" TagPrefix="uc" %>
<%@ Register Src="~/Controls/NewProduct.ascx" TagName="NewProduct" TagPrefix="uc" %>
<%@ Register Src="~/Controls/RecommentProduct.ascx" TagName="RecommentProduct" TagPrefix="uc" %>
<%@ Register Src="~/Controls/InFashion.ascx" TagName="InFashion" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Nocice.ascx" TagName="Nocice" TagPrefix="uc" %>
<%@ Register Src="~/Controls/HelpNavigate.ascx" TagName="HelpNavigate" TagPrefix="uc" %>
<%@ Register Src="~/Controls/Brand.ascx" TagName="Brand" TagPrefix="uc" %>
<%@ Register Src="~/Controls/RecentBrowse.ascx" TagName="RecentBrowse" TagPrefix="uc" %>
<%@ Register Src="~/Controls/OnLine.ascx" TagName="OnLine" TagPrefix="uc" %>
<%@ Register Src="~/Controls/PiaoFu.ascx" TagName="PiaoFu" TagPrefix="uc" %>
<%@ Register Src="~/Controls/TanChu.ascx" TagName="TanChu" TagPrefix="uc" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>华灯灯饰商城</title></head>
<body>
<form id="form1" runat="server">
<uc:Header ID="Header" runat="server" />
<uc:Sorts ID="Sorts" runat="server" />
<uc:NewProduct ID="NewProduct" runat="server" />
<uc:RecommentProduct ID="RecommentProduct" runat="server" />
<uc:InFashion ID="InFashion" runat="server" />
<uc:Nocice ID="Nocice" runat="server" />
<uc:HelpNavigate ID="HelpNavigate" runat="server" />
<uc:Brand ID="Brand" runat="server" />
<uc:RecentBrowse ID="RecentBrowse" runat="server" />
<uc:OnLine ID="OnLine" runat="server" />
<uc:PiaoFu ID="PiaoFu" runat="server" />
<uc:TanChu ID="TanChu" runat="server" />
</form>
</body>
</html>
