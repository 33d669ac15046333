<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Message.ascx.cs" Inherits="Controls_Message" %>
<%@ Register Assembly="AspNetPager" Namespace="Wuqi.Webdiyer" TagPrefix="webdiyer" %>
<h3><asp:Image ID="MessageImage" runat="server" ImageUrl="images/message.gif" AlternateText="网站定制" /></h3>
<asp:Repeater ID="MessageList" runat="server" OnItemDataBound="MessageList_ItemDataBound">
<ItemTemplate><div><asp:Image ID="face" runat="server" ImageUrl="Net/face/1.gif" AlternateText="" /> <%# Eval("username") %> <%# Eval("sendtime") %>
<asp:Image ID="MessageTittle" runat="server" ImageUrl="images/title.gif" AlternateText="" /> <%# Eval("title") %>：<%# Eval("Words") %>
<asp:Image ID="Tittle" runat="server" ImageUrl="images/reply.gif" AlternateText="" /> <%# Eval("Reply") %></div></ItemTemplate>
</asp:Repeater>
<webdiyer:AspNetPager ID="Pager" runat="server" OnPageChanged="Pager_PageChanged" />
<p>姓名 <asp:TextBox ID="name" runat="server" /> 邮箱 <asp:TextBox ID="email" runat="server" /> QQ <asp:TextBox ID="qq" runat="server" /></p>
<p>公司地址 <asp:TextBox ID="web" runat="server" /> 电话 <asp:TextBox ID="city" runat="server" /></p>
<p>性别 <asp:RadioButton ID="Sex1" runat="server" GroupName="Sex" Text="男" Checked="true" /> <asp:RadioButton ID="Sex2" runat="server" GroupName="Sex" Text="女" />
<asp:RadioButton ID="Sex3" runat="server" GroupName="Sex" Text="保密" /></p>
<p>服务 <asp:RadioButton ID="Title1" runat="server" GroupName="Title" Text="定制网站" Checked="true" /> <asp:RadioButton ID="Title2" runat="server" GroupName="Title" Text="网站优化" />
<asp:RadioButton ID="Title3" runat="server" GroupName="Title" Text="网站运营" /> <asp:RadioButton ID="Title4" runat="server" GroupName="Title" Text="外贸推广" />
<asp:RadioButton ID="Title5" runat="server" GroupName="Title" Text="其他" /></p>
<p>内容 <textarea id="word" runat="server"></textarea></p>
<asp:Button ID="AddMessage" runat="server" Text="提交定制" OnClick="AddMessage_Click" />
