/*
 * Shows a notice image whose markup URL is prefixed with GetVar.GetTem(), and a repeater of news
 * rows. Both are bound only on the first, non-postback load.
 */
using LoadTemplate;
using PririVel;
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

public class Controls_Nocice : System.Web.UI.UserControl
{
    protected Image NoticeImage;
    protected Repeater NoticeList;

    GetVar GetVar = new GetVar();
    news News = new news();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            NoticeBind();
            NoticeListBind();
        }

    }

    /// <summary>
    /// 显示公告图
    /// </summary>
    public void NoticeBind()
    {
        NoticeImage.ImageUrl = GetVar.GetTem() + NoticeImage.ImageUrl;
    }

    public void NoticeListBind()
    {
        DataSet Ds = new DataSet();
        // Asks News.GetNewsList for rows matching the filter sortsID=96, passing "0" as the first
        // argument, then binds the first table's default view.
        Ds = News.GetNewsList("0", "sortsID=96");
        this.NoticeList.DataSource = Ds.Tables[0].DefaultView;
        this.NoticeList.DataBind();
    }
}
