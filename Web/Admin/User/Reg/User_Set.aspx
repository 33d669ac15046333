<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="User_Set.aspx.cs" Inherits="Admin_User_Reg_User_Set" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>注册必填项</title></head>
<body>
<form id="form1" runat="server">
<h2>注册必填项</h2>
<p>性别：<asp:RadioButton ID="SexYes" runat="server" GroupName="Sex" Text="必填" /> <asp:RadioButton ID="SexNo" runat="server" GroupName="Sex" Text="选填" /></p>
<p>省份城市：<asp:RadioButton ID="TPLYes" runat="server" GroupName="TPL" Text="必填" /> <asp:RadioButton ID="TPLNo" runat="server" GroupName="TPL" Text="选填" /></p>
<p>地址：<asp:RadioButton ID="AddressYes" runat="server" GroupName="Address" Text="必填" /> <asp:RadioButton ID="AddressNo" runat="server" GroupName="Address" Text="选填" /></p>
<p>邮箱：<asp:RadioButton ID="useremailYes" runat="server" GroupName="useremail" Text="必填" /> <asp:RadioButton ID="useremailNo" runat="server" GroupName="useremail" Text="选填" /></p>
<p>姓名：<asp:RadioButton ID="realnameYes" runat="server" GroupName="realname" Text="必填" /> <asp:RadioButton ID="realnameNo" runat="server" GroupName="realname" Text="选填" /></p>
<p>电话：<asp:RadioButton ID="usertelYes" runat="server" GroupName="usertel" Text="必填" /> <asp:RadioButton ID="usertelNo" runat="server" GroupName="usertel" Text="选填" /></p>
<p>手机：<asp:RadioButton ID="mobileYes" runat="server" GroupName="mobile" Text="必填" /> <asp:RadioButton ID="mobileNo" runat="server" GroupName="mobile" Text="选填" /></p>
<p>QQ：<asp:RadioButton ID="userqqYes" runat="server" GroupName="userqq" Text="必填" /> <asp:RadioButton ID="userqqNo" runat="server" GroupName="userqq" Text="选填" /></p>
<p><asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" /></p>
</form>
</body>
</html>
