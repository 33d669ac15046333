<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdminSearch.ascx.cs" Inherits="Controls_AdminSearch" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<asp:Repeater ID="ProductList" runat="server" OnItemDataBound="ProductList_ItemDataBound" OnItemCommand="ProductList_ItemCommand">
<ItemTemplate><div><a href='Product.aspx?ID=<%# Eval("id") %>'><asp:Label ID="lbproname" runat="server" Text='<%# Eval("name") %>' /></a>
价格 <asp:Label ID="Price" runat="server" /> 尺寸 <asp:DropDownList ID="DdlSize" runat="server" /> 颜色 <asp:DropDownList ID="DdlColor" runat="server" />
数量 <asp:TextBox ID="txtCount" runat="server" Text="1" /><asp:HiddenField ID="hfId" runat="server" Value='<%# Eval("id") %>' />
<asp:Button ID="btnPost" runat="server" Text="加入购物车" /></div></ItemTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="Pager" runat="server" PageSize="12" OnPageChanged="Pager_PageChanged" />
