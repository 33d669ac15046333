<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Pay_Set.aspx.cs" Inherits="Admin_SystemSet_Pay_Set" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>支付设置</title></head>
<body>
<form id="form1" runat="server">
<h2>支付设置</h2>
<p>在线支付 <asp:RadioButton ID="openpayYes" runat="server" GroupName="openpay" Text="开启" /> <asp:RadioButton ID="openpayNo" runat="server" GroupName="openpay" Text="关闭" /></p>
<p>支付接口 <asp:CheckBox ID="Pay1" runat="server" Text="西部支付" /> <asp:CheckBox ID="Pay2" runat="server" Text="网银在线" />
 <asp:CheckBox ID="Pay3" runat="server" Text="财付通" /> <asp:CheckBox ID="Pay4" runat="server" Text="支付宝" /></p>
<p>支付宝合作者ID <asp:TextBox ID="alipay_partner" runat="server" /> 密钥 <asp:TextBox ID="alipay_key" runat="server" /> 卖家账号 <asp:TextBox ID="seller_email" runat="server" /></p>
<p>网银在线商户号 <asp:TextBox ID="chinaid" runat="server" /> 密钥 <asp:TextBox ID="chinakey" runat="server" /> 返回地址 <asp:TextBox ID="chinaback" runat="server" /></p>
<p>财付通密钥 <asp:TextBox ID="TenPayKey" runat="server" /></p>
<p>西部支付商户号 <asp:TextBox ID="westid" runat="server" /> 返回地址 <asp:TextBox ID="westback" runat="server" /></p>
<p><asp:Button ID="Save" runat="server" Text="保存" OnClick="Save_Click" /></p>
<h3>支付方式</h3>
<asp:DataList ID="Delivery" runat="server" OnUpdateCommand="Delivery_UpdateCommand" OnDeleteCommand="Delivery_DeleteCommand">
<HeaderTemplate>名称 / 说明 / 排序</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="Subject" runat="server" Text='<%# Eval("subject") %>' /> <asp:TextBox ID="Bank" runat="server" Text='<%# Eval("bank") %>' />
<asp:TextBox ID="deliveryorder" runat="server" Text='<%# Eval("orders") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" /> <asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加：名称 <asp:TextBox ID="subject" runat="server" /> 排序 <asp:TextBox ID="deliveryidorder" runat="server" Text="0" /></p>
<p>说明 <textarea id="bank" runat="server" rows="3" cols="50"></textarea> <asp:Button ID="Add" runat="server" Text="添加" OnClick="Add_Click" /></p>
</form>
</body>
</html>
