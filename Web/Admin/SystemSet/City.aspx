<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="City.aspx.cs" Inherits="Admin_SystemSet_City" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>城市</title></head>
<body>
<form id="form1" runat="server">
<h2>城市</h2>
<p><asp:Button ID="Button1" runat="server" Text="网站设置" OnClick="Button1_Click" /> <asp:Button ID="Button2" runat="server" Text="城市" OnClick="Button2_Click" />
 <asp:Button ID="Button3" runat="server" Text="热门" OnClick="Button3_Click" /> <asp:Button ID="Button4" runat="server" Text="导航" OnClick="Button4_Click" /> <a href="Provice.aspx">省份</a></p>
<p>省份 <asp:DropDownList ID="Provice" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Provice_SelectedIndexChanged" AppendDataBoundItems="true"><asp:ListItem Value="">请选择省份</asp:ListItem></asp:DropDownList>
 <asp:HiddenField ID="categoryid" runat="server" /></p>
<asp:DataList ID="CityList" runat="server" OnUpdateCommand="City_UpdateCommand" OnDeleteCommand="CityList_DeleteCommand">
<HeaderTemplate>城市 / 排序</HeaderTemplate>
<ItemTemplate>
<asp:TextBox ID="sort" runat="server" Text='<%# Eval("sort") %>' /> <asp:TextBox ID="sortsorder" runat="server" Text='<%# Eval("sortsorder") %>' />
<asp:HiddenField ID="PID" runat="server" Value='<%# Eval("categoryid") %>' />
<asp:Button ID="Update" runat="server" CommandName="update" Text="修改" /> <asp:Button ID="Delete" runat="server" CommandName="delete" Text="删除" />
</ItemTemplate>
</asp:DataList>
<p>添加城市：<asp:TextBox ID="sort" runat="server" /> 排序 <asp:TextBox ID="sortsorder" runat="server" /> <asp:Button ID="Update" runat="server" Text="添加" OnClick="Update_Click" /></p>
</form>
</body>
</html>
