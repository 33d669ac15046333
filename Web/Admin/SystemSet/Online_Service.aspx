<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Online_Service.aspx.cs" Inherits="Admin_SystemSet_Online_Service" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>在线客服</title></head>
<body>
<form id="form1" runat="server">
<h2>在线客服</h2>
<asp:DataList ID="Online" runat="server" OnItemDataBound="Online_ItemDataBound" OnUpdateCommand="Online_UpdateCommand" OnDeleteCommand="Online_DeleteCommand">
<HeaderTemplate>名称 / 类型 / 号码 / 排序</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="title" runat="server" Text='<%# Eval("title") %>' /> <asp:DropDownList ID="Otypes" runat="server"><asp:ListItem>QQ</asp:ListItem><asp:ListItem>MSN</asp:ListItem><asp:ListItem>旺旺</asp:ListItem></asp:DropDownList>
<asp:TextBox ID="lname" runat="server" Text='<%# Eval("lnum") %>' /> <asp:TextBox ID="ord" runat="server" Text='<%# Eval("ord") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" /> <asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加：名称 <asp:TextBox ID="title" runat="server" /> 类型 <asp:DropDownList ID="Otype" runat="server"><asp:ListItem>QQ</asp:ListItem><asp:ListItem>MSN</asp:ListItem><asp:ListItem>旺旺</asp:ListItem></asp:DropDownList>
 号码 <asp:TextBox ID="lnum" runat="server" /> 排序 <asp:TextBox ID="ord" runat="server" Text="0" /> <asp:Button ID="Add" runat="server" Text="添加" OnClick="Add_Click" /></p>
</form>
</body>
</html>
