/*
 * Builds a two-level help menu. On the first load, the outer repeater is bound to every help
 * category ordered by ID. As each category row is bound, a nested repeater inside that item is
 * filled with the articles whose aid matches the category's ID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using PririVel;

public partial class Controls_HelpNavigate : System.Web.UI.UserControl
{
    /// <summary>
    /// 帮助分类的业务类
    /// </summary>
    helpclass cs = new helpclass();
    /// <summary>
    /// 帮助文章的业务类
    /// </summary>
    helparticle hp = new helparticle();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack) 
        {
            HelpNavigateBind();
        }
    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    public void HelpNavigateBind()
    {
        // Only the first table of the returned set is used; the empty filter string asks for all
        // categories.
        DataSet ds = new DataSet();
        ds = cs.GetList("", "ID");
        HelpNavigate.DataSource = ds.Tables[0].DefaultView;
        HelpNavigate.DataBind();
    }
    /// <summary>
    /// repaster里面绑定循环体
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void HelpNavigate_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items carry no DataItem, so only data rows get a nested
        // list.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowView = (DataRowView)e.Item.DataItem;
            Repeater HelpArticle = (Repeater)e.Item.FindControl("HelpArticle");
            DataSet dt = new DataSet();
            //帮助小标题
            dt = hp.GetList("aid=" + rowView["ID"],"ID");
            HelpArticle.DataSource = dt.Tables[0].DefaultView;
            HelpArticle.DataBind();
        }
    } 

}
