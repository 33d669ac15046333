/*
 * User control that lists categories, each with a nested list of products. On the first load it
 * binds cached category rows to the Sorts repeater. As each category item binds, it queries that
 * category's products into the item's SortsSub repeater, so a page with N categories makes N
 * product queries.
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

public partial class Controls_Sorts : System.Web.UI.UserControl
{
    category categoryBll = new category();
    sorts sortsBll = new sorts();
    protected void Page_Load(object sender, EventArgs e) 
    {      
        if (!IsPostBack)
        {
            
            SortsBind();
        }        
    }

    public void SortsBind()
    {
        DataSet ds = new DataSet();
        // Category rows come through a cache keyed "cache60", so recent category edits may not
        // appear at once.
        ds = categoryBll.GetListByCache("", "categoryid,categoryorder,ForeColor,BackColor,photo,categorys,photoshow,titleshow", "cache60");
        Sorts.DataSource = ds.Tables[0].DefaultView;
        Sorts.DataBind();
    }
    protected void Sorts_ItemDataBound(object sender, RepeaterItemEventArgs e) 
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView row = (DataRowView)e.Item.DataItem;
            Repeater categorylist = (Repeater)e.Item.FindControl("SortsSub");
            DataSet ds = new DataSet();
            // The condition string begins with " top 3 " before sortsplace=1 and sortsshow=1;
            // categoryid is taken unquoted from the current category row.
            ds = sortsBll.GetSortList(" top 3 sortsplace=1 and sortsshow=1 and categoryid=" + row["categoryid"], "sortsid,sortsshow,sortscategoryid,sortspic,sortorder,sortsbrand,sortssmallname,sortsname,editor");
            categorylist.DataSource = ds.Tables[0].DefaultView;
            categorylist.DataBind();
        }


    }
}
