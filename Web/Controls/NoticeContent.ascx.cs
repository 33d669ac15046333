using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LoadTemplate;
using PririVel;
public class Controls_NoticeContent :System.Web.UI.UserControl
{
    protected System.Web.UI.WebControls.Image ProImage;
    protected Label NoticeContent;

    GetVar BanTpl = new GetVar();
    GetPublic PublicMethod = new GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        ID = Request.QueryString["id"].ToString();
        if (!IsPostBack)
        {
            NewImage();
            NoticeBind(ID);
        }
    }
    public void NewImage()
    {
        ProImage.ImageUrl = BanTpl.GetTem() + ProImage.ImageUrl;
    }
    public void NoticeBind(string ID)
    {
         int noticeId;
         int.TryParse(ID, out noticeId);
         NoticeContent.Text = PublicMethod.GetMember("select Content from notice where ID=" + noticeId ,"Content", PublicMethod.ConnectionString);
     }
}
