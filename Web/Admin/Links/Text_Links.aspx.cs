/*
 * Admin page for text links. After a login check it binds every record from PririVel.links to the
 * Link DataList, keyed by linkid. Each add, edit or delete builds or identifies a LanleTec.links
 * entity, calls the data object, and rebinds the list. It then passes GetVar().GetTem() and
 * links.aspx to CreateSortHtml and calls AlertRedirect.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using PririVel;
using LanleTec;
using LoadTemplate;
using Alerts;

public partial class Admin_Links_Text_Links : System.Web.UI.Page
{
    PririVel.links links = new PririVel.links();
    GetPublic getpublic = new GetPublic();
    CreateHtml temhtml = new CreateHtml();

    #region 页面初始化
    protected void Page_Load(object sender, EventArgs e)
    {
        if (getpublic.VerifyLogin() == false)
        {
            Alert.AlertMsg("网站账号不对！", "/Admin/Login.aspx");  //提示信息并跳转到指定页
        }
        else
        {
            // Binding only on the first request keeps the edited rows in view state for the
            // command handlers to read.
            if (!IsPostBack)
            {
                LinkBind();
            }
        }
    }
    #endregion
    #region 连接绑定
    public void LinkBind()
    {
        DataSet ds = new DataSet();
        ds = links.GetList("", "");
        Link.DataSource = ds.Tables[0].DefaultView;
        Link.DataKeyField = "linkid";
        Link.DataBind();
    }
    #endregion

    protected void SaveAdd_Click(object sender, EventArgs e)
    {
        LanleTec.links _link = new LanleTec.links();
        _link.linkname = linkname.Text.ToString().Trim();
        _link.linkurl = linkurl.Text.ToString().Trim();
        // Convert.ToInt32 throws on empty or non-numeric order text, or on values beyond the int
        // range, so nothing is added in that case.
        _link.linkorder = Convert.ToInt32(linkorder.Text.ToString().Trim());
        links.Add(_link);
        LinkBind();
        temhtml.CreateSortHtml(new GetVar().GetTem(), "links.aspx");
        Alert.AlertRedirect("添加成功！", this.Page);
    }

    #region 修改
    protected void Link_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        // DataKeys holds the linkid for each item because LinkBind sets DataKeyField, so ItemIndex
        // maps straight to the record id.
        int linkid = Convert.ToInt32(Link.DataKeys[e.Item.ItemIndex]);
        // FindControl returns null if the item template has no control with this id, and the .Text
        // read below would then throw.
        TextBox Linkname = (TextBox)e.Item.FindControl("linkname");
        TextBox Linkurl = (TextBox)e.Item.FindControl("linkurl");
        TextBox Linkorder = (TextBox)e.Item.FindControl("linkorder");

        LanleTec.links _link = new LanleTec.links();
        _link.linkid = linkid;
        _link.linkname = Linkname.Text.ToString().Trim();
        _link.linkurl = Linkurl.Text.ToString().Trim();
        _link.linkorder = Convert.ToInt32(Linkorder.Text.ToString().Trim());
        links.Update(_link);
        LinkBind();
        temhtml.CreateSortHtml(new GetVar().GetTem(), "links.aspx");
        Alert.AlertRedirect("修改成功！", this.Page);
    }
    #endregion
    #region 删除
    protected void Link_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        // Delete needs only the key; no text boxes in the item are read.
        int linkid = Convert.ToInt32(Link.DataKeys[e.Item.ItemIndex]);
        links.Delete(linkid);
        LinkBind();
        temhtml.CreateSortHtml(new GetVar().GetTem(), "links.aspx");
        Alert.AlertRedirect("删除成功！", this.Page);
    }
    #endregion
}
