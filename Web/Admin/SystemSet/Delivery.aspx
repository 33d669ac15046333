<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Delivery.aspx.cs" Inherits="Admin_SystemSet_Delivery" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>配送和支付</title></head>
<body>
<form id="form1" runat="server">
<h2>配送和支付</h2>
<p><asp:Button ID="Button1" runat="server" Text="配送设置" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="配送地区" OnClick="Button2_Click" />
 <asp:Button ID="Button3" runat="server" Text="快递列表" OnClick="Button3_Click" /> <asp:Button ID="Button4" runat="server" Text="运费列表" OnClick="Button4_Click" /></p>
<asp:DataList ID="Delivery" runat="server" OnItemDataBound="Delivery_ItemDataBound" OnUpdateCommand="Delivery_UpdateCommand" OnDeleteCommand="Delivery_DeleteCommand">
<HeaderTemplate>快递 / 支付方式 / 配送方式 / 排序 / 首重价 / 续重价 / 首重</HeaderTemplate>
<ItemTemplate>
<asp:DropDownList ID="select_exid" runat="server" /> <asp:DropDownList ID="select_paytype" runat="server" /> <asp:DropDownList ID="select_sendtype" runat="server" />
<asp:TextBox ID="orderID" runat="server" Text='<%# Eval("deliveryidorder") %>' /> <asp:TextBox ID="TextBox1" runat="server" Text='<%# Eval("price1") %>' />
<asp:TextBox ID="TextBox2" runat="server" Text='<%# Eval("price2") %>' /> <asp:TextBox ID="TextBox3" runat="server" Text='<%# Eval("shoushuliang") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" /> <asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加：快递 <asp:DropDownList ID="classid" runat="server" /> 支付方式 <asp:DropDownList ID="categoryid" runat="server" /> 配送方式 <asp:DropDownList ID="sortsid" runat="server" />
 排序 <asp:TextBox ID="deliveryidorder" runat="server" Text="0" /> 首重价 <asp:TextBox ID="price1" runat="server" Text="0" /> 续重价 <asp:TextBox ID="price2" runat="server" Text="0" />
 首重 <asp:TextBox ID="shoushuliang" runat="server" Text="1" /> <asp:Button ID="Add" runat="server" Text="添加" OnClick="Add_Click" /></p>
</form>
</body>
</html>
