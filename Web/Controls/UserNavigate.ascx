<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UserNavigate.ascx.cs" Inherits="Controls_UserNavigate" %>
<ul id="usernav">
<li id="profile" runat="server"><a href="UserCenter.aspx?x=profile&amp;url=profile">我的资料</a></li>
<li id="changepass" runat="server"><a href="UserCenter.aspx?x=password&amp;url=changepass">修改密码</a></li>
<li id="goods" runat="server"><a href="UserCenter.aspx?x=order&amp;url=goods">我的订单</a></li>
<li id="mydeposit" runat="server"><a href="UserCenter.aspx?x=mydeposit&amp;url=mydeposit">我的预存款</a></li>
<li id="addtocart" runat="server"><a href="UserCenter.aspx?x=soldout&amp;url=addtocart">特价商品</a></li>
<li id="receiveaddr" runat="server"><a href="UserCenter.aspx?x=profile&amp;url=receiveaddr">收货地址</a></li>
<li id="customerinfo" runat="server"><a href="UserCenter.aspx?x=profile&amp;url=customerinfo">客户信息</a></li>
<li id="repass" runat="server"><a href="UserCenter.aspx?x=password&amp;url=">找回密码</a></li>
<li id="statinfo" runat="server"><a href="UserCenter.aspx?x=order&amp;url=statinfo">订单状态</a></li>
</ul>
