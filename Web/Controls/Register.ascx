<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Register.ascx.cs" Inherits="Controls_Register" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="cc1" %>
<% System.Data.DataRow required = new PririVel.isuser().GetList("").Tables[0].Rows[0]; %>
<h3>会员注册</h3>
<p>用户名 <asp:TextBox ID="username" runat="server" /> 密码 <asp:TextBox ID="PassWord" runat="server" TextMode="Password" /></p>
<p>提示问题 <asp:TextBox ID="Question" runat="server" /> 答案 <asp:TextBox ID="Answer" runat="server" /></p>
<p>性别<%= required["isgender"].ToString() == "1" ? "（必填）" : "" %> <asp:RadioButtonList ID="Sex" runat="server" RepeatLayout="Flow" RepeatDirection="Horizontal">
<asp:ListItem Value="0" Selected="True">男</asp:ListItem><asp:ListItem Value="1">女</asp:ListItem></asp:RadioButtonList></p>
<p>省份<%= required["istel"].ToString() == "1" ? "（必填）" : "" %> <asp:DropDownList ID="TPL_prov" runat="server" /> 城市 <asp:DropDownList ID="TPL_city" runat="server" />
<cc1:CascadingDropDown ID="CascadingProv" runat="server" TargetControlID="TPL_prov" Category="prvsid" PromptText="请选择省份" ServicePath="/GetCity.asmx" ServiceMethod="GetProvince" />
<cc1:CascadingDropDown ID="CascadingCity" runat="server" TargetControlID="TPL_city" ParentControlID="TPL_prov" Category="city" PromptText="请选择城市" ServicePath="/GetCity.asmx" ServiceMethod="GetCityByProvince" /></p>
<p>地址<%= required["isaddress"].ToString() == "1" ? "（必填）" : "" %> <asp:TextBox ID="address" runat="server" />
 邮箱<%= required["isuseremail"].ToString() == "1" ? "（必填）" : "" %> <asp:TextBox ID="useremail" runat="server" /></p>
<p>姓名<%= required["isrealname"].ToString() == "1" ? "（必填）" : "" %> <asp:TextBox ID="realname" runat="server" />
 电话<%= required["isusertel"].ToString() == "1" ? "（必填）" : "" %> <asp:TextBox ID="usertel" runat="server" /></p>
<p>手机<%= required["ismobile"].ToString() == "1" ? "（必填）" : "" %> <asp:TextBox ID="mobile" runat="server" />
 QQ<%= required["isuserqq"].ToString() == "1" ? "（必填）" : "" %> <asp:TextBox ID="userqq" runat="server" /></p>
<p><asp:CheckBox ID="CheckBox1" runat="server" Text="我已阅读并同意注册协议" /> <asp:Button ID="Register" runat="server" Text="注册" OnClick="Register_Click" /></p>
