<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ProductXj.ascx.cs" Inherits="Controls_ProductXj" %>
<p><asp:HyperLink ID="ClassName" runat="server" /> &gt; <asp:HyperLink ID="ChildName" runat="server" /> &gt; <asp:Label ID="ThisName" runat="server" /></p>
<asp:Image ID="ShowImage" runat="server" AlternateText="商品图片" />
<h2><asp:Label ID="proName" runat="server" /></h2><asp:HiddenField ID="ID" runat="server" />
<p>品牌 <asp:Label ID="proBrand" runat="server" /> 编码 <asp:Label ID="proGrade" runat="server" /></p>
<p><asp:Label ID="proIntro" runat="server" /></p><p><asp:Label ID="Introduce" runat="server" /></p>
<p>价格 <asp:Label ID="proPrice" runat="server" /> 您的价格 <asp:Label ID="RealPrice" runat="server" /></p>
<p>颜色 <asp:DropDownList ID="Color" runat="server" /> 尺寸 <asp:DropDownList ID="Size" runat="server" />
数量 <asp:TextBox ID="ProductNum" runat="server" Text="1" /> <asp:Button ID="AddCat" runat="server" Text="加入购物车" OnClick="AddCat_Click" /></p>
<div><asp:Label ID="proDetail" runat="server" /></div><div><asp:Label ID="proContent" runat="server" /></div>
<h3>商品评论（<asp:Label ID="ReviewNum" runat="server" />）</h3>
<asp:Repeater ID="Reviews" runat="server">
<ItemTemplate><p><%# Eval("UserName") %> <%# Eval("review_date") %>：<%# Eval("content") %></p></ItemTemplate>
</asp:Repeater>
<p>发表评论 <asp:TextBox ID="ReviewContent" runat="server" TextMode="MultiLine" /> <asp:Button ID="AddReview" runat="server" Text="发表" OnClick="AddReview_Click" /></p>
<h3>同类推荐</h3>
<asp:Repeater ID="Relateds" runat="server" OnItemDataBound="Relateds_ItemDataBound">
<ItemTemplate><p><a href='ProductDetail.aspx?ID=<%# Eval("id") %>'><%# Eval("name") %></a> <asp:Label ID="P_Price" runat="server" /></p></ItemTemplate>
</asp:Repeater>
