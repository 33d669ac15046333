<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Edit_User.aspx.cs" Inherits="Admin_User_Edit_User" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>修改会员</title></head>
<body>
<form id="form1" runat="server">
<h2>修改会员 <asp:Label ID="username" runat="server" /></h2>
<asp:HiddenField ID="UserID" runat="server" /><asp:HiddenField ID="book" runat="server" />
<p>新密码 <asp:TextBox ID="password" runat="server" TextMode="Password" />（不修改请留空）</p>
<p>姓名 <asp:TextBox ID="realname" runat="server" /> 性别 <asp:RadioButton ID="man" runat="server" GroupName="sex" Text="男" /> <asp:RadioButton ID="woman" runat="server" GroupName="sex" Text="女" /></p>
<p>邮箱 <asp:TextBox ID="useremail" runat="server" /> 手机 <asp:TextBox ID="mobile" runat="server" /> QQ <asp:TextBox ID="userqq" runat="server" /></p>
<p>提示问题 <asp:TextBox ID="quesion" runat="server" /> 新答案 <asp:TextBox ID="answer" runat="server" />（不修改请留空）</p>
<p>省份 <asp:DropDownList ID="TPL_prov" runat="server" AutoPostBack="true" OnSelectedIndexChanged="TPL_prov_SelectedIndexChanged" AppendDataBoundItems="true"><asp:ListItem Value="" /></asp:DropDownList> 城市 <asp:DropDownList ID="TPL_city" runat="server" /></p>
<p>收货人 <asp:TextBox ID="recepit" runat="server" /> 地址 <asp:TextBox ID="address" runat="server" /> 邮编 <asp:TextBox ID="postcode" runat="server" /> 电话 <asp:TextBox ID="usertel" runat="server" /></p>
<p>配送方式 <asp:Label ID="deliverymethord" runat="server" /> 支付方式 <asp:Label ID="paymethord" runat="server" /></p>
<p>等级 <asp:Label ID="Grade" runat="server" /> 改为 <asp:DropDownList ID="SelectGrade" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="0" /></asp:DropDownList>
 状态 <asp:DropDownList ID="state" runat="server" AutoPostBack="true" OnSelectedIndexChanged="state_SelectedIndexChanged"><asp:ListItem Value="0">正常</asp:ListItem><asp:ListItem Value="1">锁定</asp:ListItem></asp:DropDownList></p>
<p>注册 <asp:Label ID="adddate" runat="server" /> 最后访问 <asp:Label ID="lastvst" runat="server" /> 登录次数 <asp:Label ID="loginnum" runat="server" />
 订单 <asp:Label ID="OrderCount" runat="server" /> 推荐人 <asp:Label ID="recommender" runat="server" /></p>
<p><asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" /> <asp:Button ID="ReturnPage" runat="server" Text="返回" OnClick="ReturnPage_Click" /></p>
</form>
</body>
</html>
