<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Remittance.ascx.cs" Inherits="Controls_Remittance" %>
<h3>汇款通知</h3>
<p>会员 <asp:Label ID="userName" runat="server" /> 汇款方式 <asp:DropDownList ID="paymethord" runat="server" /></p>
<p>汇款人 <asp:TextBox ID="remitname" runat="server" /> 汇款账号 <asp:TextBox ID="banknum" runat="server" /></p>
<p>金额 <asp:TextBox ID="remitmoney" runat="server" /> 流水号 <asp:TextBox ID="tradenum" runat="server" /> 汇款日期 <asp:TextBox ID="remitdate" runat="server" /></p>
<p><asp:Button ID="InsertOrderNotice" runat="server" Text="提交" OnClick="InsertOrderNotice_Click" /></p>
