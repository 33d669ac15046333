/*
 * Fills a fashion-news block on first load. The two images get the current template path put in
 * front of their markup URLs, and the InFash repeater is bound to the news list. As each repeater
 * row binds, its LabAddtime label, which holds a number, is replaced with a name: zero becomes the
 * fixed "官方" text, and any other value is looked up through GetPublic.GetMember.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;
using SessionOprate;
using LoadTemplate;

public partial class Controls_InFashion : System.Web.UI.UserControl
{
    private GetVar bll_var = new GetVar();
    private PririVel.news bll = new PririVel.news();
    private PririVel.GetPublic bll_public = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InFashBind();
            InFashNewsBind();
        }
    }

    public void InFashBind()
    {
        string tname = bll_var.GetTem();
        InFashion1.ImageUrl = tname + InFashion1.ImageUrl;

        InFashion2.ImageUrl = tname + InFashion2.ImageUrl;
    }


    public void InFashNewsBind()
    {
        DataSet ds = new DataSet();
        // Sorts by addtime descending, so the newest items come first; newsid breaks ties between
        // items added at the same time.
        ds = bll.GetNewsList(" ", " order by addtime desc,newsid desc");
        InFash.DataSource = ds.Tables[0].DefaultView;
        InFash.DataBind();
    }
    protected void InFash_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label label = (Label)e.Item.FindControl("LabAddtime");
            // Convert.ToInt32 throws on text that is not an integer, so LabAddtime must be bound
            // to a numeric field.
            if (Convert.ToInt32(label.Text) == 0)
            {
                label.Text = "官方";
            }
            else
            {
                label.Text = bll_public.GetMember("威锋-中国最早最专业的手机开发社区" + label.Text.ToString(), "admin", "adname");
            }
        }
    }
}
