/*
 * Admin page for picture links. After a login check it lists every record from the
 * PririVel.imglinks data object in the ImgLink DataList, and adds, edits or deletes records
 * through that same object. Each change builds a LanleTec.imglinks entity from trimmed text boxes,
 * calls Add, Update or Delete, and rebinds the list. It then passes GetVar().GetTem() and the name
 * links.aspx to CreateSortHtml and ends with AlertRedirect. Rows are identified by the linkid key
 * that ImgLinkBind sets.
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
using LanleTec;
using PririVel;
using LoadTemplate;
using Alerts;
using Upload;

public partial class Admin_Links_Picture_Links : System.Web.UI.Page
{
    #region 页面初始化
    PririVel.imglinks linksimg = new PririVel.imglinks();
    UploadImage upload = new UploadImage();
    GetPublic getpublic = new GetPublic();
    CreateHtml temhtml = new CreateHtml();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (getpublic.VerifyLogin() == false)
        {
            Alert.AlertMsg("网站账号不对！", "/Admin/Login.aspx");  //提示信息并跳转到指定页
        }
        else
        {
            // The list is bound only on the first request so the DataList items come back from
            // view state; rebinding on a postback would rebuild them before the command handlers
            // read the edited text boxes.
            if (!IsPostBack)
            {
                ImgLinkBind();
            }
        }
    }
    #endregion

    #region 图片链接绑定
    public void ImgLinkBind()
    {
        DataSet ds = new DataSet();
        ds = linksimg.GetList("", "");
        ImgLink.DataSource = ds.Tables[0].DefaultView;
        // Setting linkid as the key field is what lets the update and delete handlers turn
        // e.Item.ItemIndex into a record id through DataKeys.
        ImgLink.DataKeyField = "linkid";
        ImgLink.DataBind();
    }
    #endregion

    protected void ImgLink_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int linkid = Convert.ToInt32(ImgLink.DataKeys[e.Item.ItemIndex]);
        TextBox Linkname = (TextBox)e.Item.FindControl("linkname");
        TextBox Linkurl = (TextBox)e.Item.FindControl("linkurl");
        TextBox Linkorder = (TextBox)e.Item.FindControl("linkorder");
        TextBox Linkimg = (TextBox)e.Item.FindControl("linkimg");
        FileUpload Imglinkfile = (FileUpload)e.Item.FindControl("imglinkfile");
        LanleTec.imglinks _linksimg = new LanleTec.imglinks();
        _linksimg.linkimg = Linkimg.Text.ToString().Trim();
        _linksimg.linkid = linkid;
        _linksimg.linkname = Linkname.Text.ToString().Trim();
        _linksimg.linkurl = Linkurl.Text.ToString().Trim();
        // Convert.ToInt16 throws on empty or non-numeric text and on values outside -32768 to
        // 32767, so a bad order value stops the handler before Update is called.
        _linksimg.linkorder = Convert.ToInt16(Linkorder.Text.ToString().Trim());
        linksimg.Update(_linksimg);
        ImgLinkBind();

        temhtml.CreateSortHtml(new GetVar().GetTem(), "links.aspx");
        Alert.AlertRedirect("修改成功！", this.Page);
    }
    protected void ImgLink_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int linkid = Convert.ToInt32(ImgLink.DataKeys[e.Item.ItemIndex]);

        linksimg.Delete(linkid);
        ImgLinkBind();
        temhtml.CreateSortHtml(new GetVar().GetTem(), "links.aspx");
        Alert.AlertRedirect("删除成功！", this.Page);
    }
    protected void Update_Click(object sender, EventArgs e)
    {
        LanleTec.imglinks _linksimg = new LanleTec.imglinks();
        _linksimg.linkimg = linkimg.Text.ToString().Trim();
        _linksimg.linkname = linkname.Text.ToString().Trim();
        _linksimg.linkurl = linkurl.Text.ToString().Trim();
        _linksimg.linkorder = Convert.ToInt16(linkorder.Text.ToString().Trim());
        linksimg.Add(_linksimg);
        ImgLinkBind();
        temhtml.CreateSortHtml(new GetVar().GetTem(), "links.aspx");
        Alert.AlertRedirect("添加成功！", this.Page);
    }

}
