/*
 * Lists records from the tuihuo data object for the admin area, filtered and paged. The base
 * condition in SqlStrWhere excludes users whose group matches the grouplist subquery. Page_Load
 * may add a state filter from the query string, and query_Click adds member and order-number
 * filters. The WHERE text is saved in Session["GetProductWhere"], the same key the order list page
 * writes, and Pager_PageChanged rebinds from it.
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

public class Admin_Orders_Retrun_Order : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label Label4;
    protected TextBox username;
    protected Label Label6;
    protected TextBox goods;
    protected Button query;
    protected DataList OrderTh;
    protected Wuqi.Webdiyer.AspNetPager Pager;
    protected HtmlForm form1;

    public string SqlStrWhere = "userID not in (select id from userlist where groupid in (select id from grouplist where groupzz=1))";
    public string SqlWhere1 = "", SqlWhere2 = "";

    tuihuo bll = new tuihuo();
    GetPublic GetPublics = new GetPublic();
    /// <summary>
    /// Runs on every request, so the state filter is rebuilt each time; binding happens here only
    /// on the first GET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!GetPublics.VerifyLogin())
        {
            Alert.AlertMsg("你没有登录，请重新登陆！", "/Admin/Login.aspx");
        }
        else
        {
            string state = Request.QueryString["state"];/////状态
            if (state != null)
            {
                int stateNumber;
                // An unparseable state leaves stateNumber at 0, so the filter becomes state=0.
                int.TryParse(state, out stateNumber);
                SqlStrWhere = SqlStrWhere + " and  state=" + stateNumber;
            }
            if (!IsPostBack)
            {
                //记录查询条件
                Session["GetProductWhere"] = SqlStrWhere;
                OrderThBind(SqlStrWhere);
            }
        }
    }

    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    ///绑定方法
    public void OrderThBind(string SqlWhere)
    {
        DataSet ds = new DataSet();
        // All matching rows load, highest id first; the PagedDataSource below cuts out the current
        // page.
        ds = bll.GetList(SqlWhere, "id desc ");
        Pager.RecordCount = ds.Tables[0].Rows.Count;

        PagedDataSource adpage = new PagedDataSource();
        adpage.DataSource = ds.Tables[0].DefaultView;
        adpage.AllowPaging = true;
        // The pager is 1-based and PagedDataSource 0-based, so pager page 2 maps to index 1.
        adpage.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        adpage.PageSize = Pager.PageSize;

        OrderTh.DataSource = adpage;
        OrderTh.DataKeyField = "id";
        OrderTh.DataBind();
    }

    //////////绑定控件
    protected void OrderTh_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
           DataRowView rowv = (DataRowView)e.Item.DataItem;
           Label statetuihuo = ((Label)e.Item.FindControl("statetuihuo"));
           // States 2 to 6 each get a styled HTML span; other values keep the template text.
           switch (Convert.ToInt32(rowv["state"]))
           {
               case 2:
                   statetuihuo.Text = "<span style='color:red;font-weight:bold;'> 已付款等待发货</span>";
                   break;

               case 3:
                   statetuihuo.Text = "<span style='color:#330099;font-weight:bold;'> 已发货</span>";
                   break;

               case 4:
                   statetuihuo.Text = "<span style='color:#330000'> 已收货等待确认</span>";
                   break;

               case 5:
                   statetuihuo.Text = "<span style='color:#ff9900;'> 完成</span>";
                   break;

               case 6:
                   statetuihuo.Text = "<span style='font-weight:bold;'>  退款</span>";
                   break;
           }
        }
    }

    //////搜索
    protected void query_Click(object sender, EventArgs e)
    {
        if (username.Text.ToString().Trim() != "")////////根据会员情况查询Sql语句
        {    
            // The member filter matches the username column of these rows directly, as a partial
            // match, with no id lookup.
            SqlWhere1 = "and username like '%" + SqlText(username.Text.ToString().Trim()) + "%'";////用户
        }
        if (goods.Text.ToString().Trim() != "")
        {
            SqlWhere2 = "and OrderNo like '%" + SqlText(goods.Text.ToString().Trim()) + "%' ";////订单编号
        }
        // Only filled boxes contribute; with both empty, the base condition is used alone, along
        // with any state filter from Page_Load.
        SqlStrWhere = SqlStrWhere + SqlWhere1 + SqlWhere2;
        Session["GetProductWhere"] = SqlStrWhere;///查询再刷新页面结果保留
        OrderThBind(SqlStrWhere);
    }

    ///翻页事件
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        // Page fields reset on each request, so the filter comes back from the session.
        OrderThBind(Convert.ToString(Session["GetProductWhere"]));
    }
}
