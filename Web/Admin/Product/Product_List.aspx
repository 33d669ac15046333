<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product_List.aspx.cs" Inherits="Admin_Product_Product_List" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>商品列表</title></head>
<body>
<form id="form1" runat="server">
<h2>商品列表</h2>
<p><asp:DropDownList ID="selectm" runat="server">
<asp:ListItem>标题</asp:ListItem><asp:ListItem>编号</asp:ListItem><asp:ListItem>ID</asp:ListItem>
<asp:ListItem>时间</asp:ListItem><asp:ListItem>推荐产品</asp:ListItem><asp:ListItem>橱窗产品</asp:ListItem></asp:DropDownList>
 <asp:TextBox ID="selectkey" runat="server" /> <asp:DropDownList ID="Categoryid" runat="server" />
 <asp:Button ID="query" runat="server" Text="搜索" OnClick="query_Click" /></p>
<p>每页 <asp:DropDownList ID="pageList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="pageList_OnSelectedIndexChanged">
<asp:ListItem>10</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>50</asp:ListItem></asp:DropDownList> 条
 <asp:Label ID="PageCount" runat="server" /></p>
<asp:DataList ID="ProList" runat="server" OnItemDataBound="ProList_ItemDataBound">
<HeaderTemplate>选择 / ID / 名称 / 编码 / 首页 / 首页2 / 推荐 / 橱窗 / 发布 / 新品</HeaderTemplate>
<ItemTemplate>
<asp:CheckBox ID="Check" runat="server" /> <asp:Label ID="LabelID" runat="server" Text='<%# Eval("id") %>' />
<a href='Product_Edit.aspx?ID=<%# Eval("id") %>'><%# Eval("Title") %></a> <%# Eval("Source") %>
<asp:Label ID="lblIshome" runat="server" /> <asp:Label ID="lblIshome2" runat="server" /> <asp:Label ID="istuijian" runat="server" />
<asp:Label ID="IsChuang" runat="server" /> <asp:Label ID="Isflag" runat="server" /> <asp:Label ID="Newsyear" runat="server" />
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
<p><asp:Button ID="SelectAll" runat="server" OnClick="SelectAll_Click" />
 <asp:Button ID="NewPro" runat="server" Text="新品" OnClick="NewPro_Click" />
 <asp:Button ID="indextj" runat="server" Text="首页" OnClick="indextj_Click" />
 <asp:Button ID="iscx" runat="server" Text="橱窗" OnClick="iscx_Click" />
 <asp:Button ID="istj" runat="server" Text="推荐" OnClick="istj_Click" />
 <asp:Button ID="isfb" runat="server" Text="发布" OnClick="isfb_Click" />
 <asp:Button ID="DeletePro" runat="server" Text="删除所选" OnClick="DeletePro_Click" /></p>
<p>转移到 <asp:DropDownList ID="category" runat="server" AutoPostBack="true" OnSelectedIndexChanged="category_SelectedIndexChanged" />
 <asp:DropDownList ID="sorts" runat="server" /> <asp:HiddenField ID="Dis" runat="server" />
 <asp:Button ID="UpdateCat" runat="server" Text="转移所选" OnClick="UpdateCat_Click" /></p>
</form>
</body>
</html>
