<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Class.ascx.cs" Inherits="Controls_Class" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<p><asp:HyperLink ID="ClassName" runat="server" /> &gt; <asp:Label ID="ChildName" runat="server" /></p>
<h3><asp:Label ID="SortsName" runat="server" /></h3>
<asp:Image ID="ProImage" runat="server" ImageUrl="images/class.gif" AlternateText="分类" />
<asp:Repeater ID="ProductList" runat="server" OnItemDataBound="ProductList_ItemDataBound" OnItemCommand="ProductList_ItemCommand">
<ItemTemplate><div><a href='Product.aspx?ID=<%# Eval("id") %>'><asp:Label ID="Title" runat="server" Text='<%# Eval("ptitle") %>' /></a>
价格 <asp:Label ID="Price" runat="server" /> 颜色 <asp:DropDownList ID="Color" runat="server" /> 尺寸 <asp:DropDownList ID="Size" runat="server" />
数量 <asp:TextBox ID="txt_proCount" runat="server" Text="1" /><asp:HiddenField ID="txt_hideid" runat="server" Value='<%# Eval("id") %>' />
<asp:Button ID="addtocartbtn" runat="server" Text="加入购物车" /></div></ItemTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="Pager" runat="server" PageSize="12" OnPageChanged="Pager_PageChanged" />
