<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Product_Add.aspx.cs" Inherits="Admin_Product_Product_Add" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>添加商品</title>
<script type="text/javascript">
// The image frames hand back "folder,name": the product image frame (../Upload/ProUpload.aspx) its
// thumbnail and large image, the album frame (../Upload/ReturnProUplodad.aspx) one more large image.
function onupload(tpath, names) { document.getElementById('PhotoImage').value = tpath + names.replace(/^[ ,]+/, ''); }
window.onload = { html: function (names) { document.getElementById('Pic').value = names.replace(',', ''); } };
function onuploadx(names) { var pic = document.getElementById('Pic'); pic.value = (pic.value ? pic.value + ',' : '') + names.replace(',', ''); }
function Frame_size() { }
</script></head>
<body>
<form id="form1" runat="server">
<h2>添加商品</h2>
<p>名称 <asp:TextBox ID="name" runat="server" /> 产品编码 <asp:TextBox ID="grade" runat="server" /></p>
<p>分类 <asp:DropDownList ID="category" runat="server" AutoPostBack="true" OnSelectedIndexChanged="category_SelectedIndexChanged" />
 <asp:DropDownList ID="sorts" runat="server" /></p>
<p>品牌 <asp:DropDownList ID="Pinpai" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Pinpai_SelectedIndexChanged" /> <asp:TextBox ID="mark" runat="server" /></p>
<p>简介 <asp:TextBox ID="introduce" runat="server" /> 规格 <asp:TextBox ID="size" runat="server" /> 颜色 <asp:TextBox ID="color" runat="server" /></p>
<p>重量 <asp:TextBox ID="zhongliang" runat="server" Text="0" /> 市场价 <asp:TextBox ID="price2" runat="server" Text="0" />
 积分 <asp:TextBox ID="myprice" runat="server" Text="0" /> 库存 <asp:TextBox ID="stock" runat="server" Text="0" /></p>
<p>会员组（<asp:Repeater ID="Pr" runat="server"><ItemTemplate><%# Eval("name") %> </ItemTemplate></asp:Repeater>）
 <asp:Label ID="Price22" runat="server" /> <asp:TextBox ID="Price0" runat="server" /> <asp:Label ID="Price33" runat="server" /> <asp:TextBox ID="Price1" runat="server" /></p>
<p><asp:CheckBox ID="indextj" runat="server" Text="首页推荐" /> <asp:CheckBox ID="iscx" runat="server" Text="促销" />
 <asp:CheckBox ID="istj" runat="server" Text="特价" /> <asp:CheckBox ID="recommend" runat="server" Text="推荐" /></p>
<p>属性名称 <asp:TextBox ID="prename" runat="server" /> <asp:TextBox ID="company" runat="server" /> <asp:TextBox ID="intro" runat="server" />
 <asp:TextBox ID="prosize" runat="server" /> <asp:TextBox ID="procolor" runat="server" /> <asp:TextBox ID="price" runat="server" />
 <asp:TextBox ID="prestock" runat="server" /> <asp:TextBox ID="other" runat="server" /> <asp:TextBox ID="description" runat="server" /></p>
<p>小图 <asp:TextBox ID="PhotoImage" runat="server" /> 大图 <asp:HiddenField ID="Pic" runat="server" />
 <iframe src="../Upload/ProUpload.aspx?path=/UpLoadFiles/Images/&amp;tpath=/attfile/users/thumb/" width="400" height="60"></iframe>
 相册 <iframe src="../Upload/ReturnProUplodad.aspx?path=/UpLoadFiles/Images/" width="400" height="60"></iframe></p>
<p>摘要 <textarea id="content" runat="server" rows="3" cols="60"></textarea></p>
<p>详细信息 <FCKeditorV2:FCKeditor ID="FCKeditor1" runat="server" /></p>
<p><asp:Button ID="Save" runat="server" Text="添加" OnClick="Save_Click" />
 <asp:Button ID="Remove" runat="server" Text="重填" OnClick="Remove_Click" />
 <asp:Button ID="ReturnPage" runat="server" Text="返回" OnClick="ReturnPage_Click" /></p>
</form>
</body>
</html>
