<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product_Comment.aspx.cs" Inherits="Admin_Product_Product_Comment" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>商品评论</title></head>
<body>
<form id="form1" runat="server">
<h2>商品评论</h2>
<p><a href="?TitleType=all">全部</a> <a href="?TitleType=tags">已审核</a> <a href="?TitleType=spam">垃圾评论</a></p>
<asp:DataList ID="Review" runat="server" OnItemDataBound="Review_ItemDataBound">
<HeaderTemplate>选择 / 商品 / 会员 / 时间 / 审核 / 内容 / 回复</HeaderTemplate>
<ItemTemplate>
<asp:CheckBox ID="Select" runat="server" /> <asp:Label ID="proid" runat="server" /> <asp:Label ID="UserName" runat="server" />
<asp:Label ID="review_date" runat="server" /> <asp:Label ID="istrue" runat="server" />
<%# Eval("content") %> | <%# Eval("reply") %>
<a href='Reply_Coment.aspx?type=review&amp;id=<%# Eval("Id") %>'>回复</a>
</ItemTemplate>
</asp:DataList>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
<p><asp:Button ID="SelectAll" runat="server" OnClick="SelectAll_Click" />
 <asp:Button ID="Recommend" runat="server" Text="推荐" OnClick="Recommend_Click" />
 <asp:Button ID="NoRecommend" runat="server" Text="不推荐" OnClick="NoRecommend_Click" />
 <asp:Button ID="Pass" runat="server" Text="通过审核" OnClick="Pass_Click" />
 <asp:Button ID="DeletePro" runat="server" Text="删除" OnClick="DeletePro_Click" /></p>
</form>
</body>
</html>
