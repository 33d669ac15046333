/*
 * Lists orders for the admin area, filtered and paged. Every request starts from the base
 * condition in SqlStrWhere, which leaves out users whose group matches the grouplist subquery.
 * Page_Load adds a state filter from the query string, and query_Click adds filters from the
 * search boxes. The finished WHERE text is kept in Session["GetProductWhere"] so Pager_PageChanged
 * can rebind the same results. OrderListBind turns that text into one page of rows, and
 * OrderList_ItemDataBound fills in how each row is shown.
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

public class Admin_Orders_Order_List : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected ScriptManager ScriptManager1;
    protected Label Label4;
    protected TextBox username;
    protected Label Label6;
    protected TextBox goods;
    protected Label Label11;
    protected TextBox recepit;
    protected Label Label12;
    protected DropDownList state;
    protected Label Label13;
    protected TextBox AjaxDateFrom;
    protected ImageButton CalendarAjaxFrom;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label Label14;
    protected TextBox AjaxDateTo;
    protected ImageButton CalendarAjaxTo;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Button query;
    protected DataList OrderList;
    protected Wuqi.Webdiyer.AspNetPager Pager;
    protected HtmlForm form1;

    PririVel.orderdetail bll = new PririVel.orderdetail();
    PririVel.GetPublic GetPublics = new GetPublic();
    /////无条件sql语句
    public string SqlStrWhere = "userID not in (select id from userlist where groupid in (select id from grouplist where groupzz=1))";
    
    ////有条件 
    public string SqlWhere1 = "", SqlWhere2 = "", SqlWhere3 = "", SqlWhere4 = "", SqlWhere5 = "";

    /// <summary>
    /// Runs on every request, postbacks included, so the state filter is rebuilt each time; binding
    /// happens here only on the first GET, and postbacks leave it to the event handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!GetPublics.VerifyLogin())
        {
            Alert.AlertMsg("你没有登录，请重新登陆！", "/Admin/Login.aspx");
        }
        else
        {
            string stateValue = Request.QueryString["state"];/////状态   
            string struts = Request.QueryString["struts"];  //字段判断
            // Any non-blank struts value turns on the member filter, built from the username box
            // the same way query_Click builds it.
            if (struts != null && struts.Trim() != "")
            {
                int id = GetPublics.GetNumber("select id from userlist where username='" + SqlText(username.Text.ToString().Trim()) + "' and isdel=0", "id", "");
                if (id != 0)
                {
                    SqlWhere1 = "and userID='" + id + "'";
                }
                else
                {
                    SqlWhere1 = "and userID in (select id from userlist where username like '%" + SqlText(username.Text.ToString().Trim()) + "%' and isdel=0)";
                }
            }
            if (stateValue != null )//判断状态
            {
                int stateNumber;
                // A value that does not parse leaves stateNumber at 0, so ?state=abc filters on
                // state=0.
                int.TryParse(stateValue, out stateNumber);
                SqlStrWhere = SqlStrWhere + " and  state=" + stateNumber + SqlWhere1;
            }
             else
            {
                 SqlStrWhere = SqlStrWhere + " " + SqlWhere1;
            }

            if (!IsPostBack)
                {
                    //记录查询条件
                    Session["GetProductWhere"] = SqlStrWhere;
                    if (stateValue != null)
                    {
                        // Preselects the matching dropdown item so the shown state agrees with the
                        // query string filter and is picked up again by query_Click.
                        state.Items.FindByValue(stateValue).Selected = true;
                    }
                    OrderListBind(SqlStrWhere);
                }
        }
    }

    /// <summary>
    /// Doubles each single quote so the text sits inside a quoted SQL literal, e.g. O'Brien becomes
    /// O''Brien; null becomes an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    ///绑定方法
    public void OrderListBind(string SqlWhere)
    {
        /////查询sql
        DataSet ds = new DataSet();
        // All matching rows are loaded, highest id first; paging is then done in memory.
        ds = bll.GetList(SqlWhere, "id desc ");
        // The pager needs the total row count to work out how many pages exist.
        Pager.RecordCount = ds.Tables[0].Rows.Count;

        PagedDataSource adpage = new PagedDataSource();
        adpage.DataSource = ds.Tables[0].DefaultView; 
        adpage.AllowPaging=true;
        // The pager counts pages from 1 and PagedDataSource from 0, so pager page 3 selects index
        // 2.
        adpage.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        adpage.PageSize = Pager.PageSize;

        OrderList.DataSource = adpage;
        OrderList.DataKeyField = "id";
        OrderList.DataBind();
    }
   
    
    /////绑定控件
    protected void OrderList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Only data rows are handled; header, footer and separator items carry no DataRowView.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label username = ((Label)e.Item.FindControl("username"));
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            int userId = Convert.ToInt32(rowv["userID"]);
            // Looks up the member name by the row's userID; when the lookup returns an empty
            // string a placeholder text is shown instead.
            string strusername = GetPublics.GetMember("select * from userlist where id=" + userId, "username", "");
            if (strusername == "")
            {
                username.Text = "不限";
            }
            else
            {
                // Names are HTML-encoded because a Label writes its text into the page as markup.
                username.Text = HttpUtility.HtmlEncode(strusername);
            }

            Label userto = ((Label)e.Item.FindControl("userto"));
            string struserto = GetPublics.GetMember("select * from userlist where id=" + rowv["userID"] + "", "username", "");
            if (struserto == "")
            {
                userto.Text = "不限";
            }
            else
            {
                userto.Text = HttpUtility.HtmlEncode(struserto);
            }

            Label stateLabel = (Label)e.Item.FindControl("state");
            // States 2 to 6 each get a styled HTML span; any other value leaves the label as the
            // template set it.
            switch (Convert.ToInt32(rowv["state"]))
            {
                case 2:
                    stateLabel.Text = "<span style='color:red;font-weight:bold;'> 已付款等待发货</span>";
                    break;

                case 3:
                    stateLabel.Text = "<span style='color:#330099;font-weight:bold;'> 已发货</span>";
                    break;

                case 4:
                    stateLabel.Text = "<span style='color:#330000'> 已收货等待确认</span>";
                    break;

                case 5:
                    stateLabel.Text = "<span style='color:#ff9900;'> 完成</span>";
                    break;

                case 6:
                    stateLabel.Text = "<span style='font-weight:bold;'>  退款</span>";
                    break;


            }
        }
    }


    ////////搜索
    protected void query_Click(object sender, EventArgs e)
    {
        if (username.Text.ToString().Trim() != "")////////根据会员情况查询Sql语句
        {
            // An exact match on a non-deleted username filters by that id; when GetNumber gives 0
            // the text is used as a partial match, so "li" finds every username containing li.
            int id = GetPublics.GetNumber("select id from userlist where username='" + SqlText(username.Text.ToString().Trim()) + "' and isdel=0", "id", "");
            if (id != 0)
            {
                SqlWhere1 = "and userID='" + id + "'";
            }
            else
            {
                SqlWhere1 = "and userID in (select id from userlist where username like '%" + SqlText(username.Text.ToString().Trim()) + "%' and isdel=0)";
            }
            
        }
        if (state.SelectedValue.Trim() != "")
        { 
            SqlWhere2 = "and state=" + Convert.ToInt32(state.SelectedValue);////订单状态
        }
        if (recepit.Text.ToString().Trim() != "")
        {
            SqlWhere3 = "and recepit like '%" + SqlText(recepit.Text.ToString().Trim()) + "%'";////收货人
        }
        if (goods.Text.ToString().Trim() != "")
        {
            SqlWhere4 = "and OrderNo like '%" + SqlText(goods.Text.ToString().Trim()) + "%' ";////订单编号
        }
        // The date range applies only when both ends are filled; BETWEEN includes both endpoints.
        if (AjaxDateFrom.Text.ToString().Trim() != "" && AjaxDateTo.Text.ToString().Trim() != "")////时间搜索
        {
            SqlWhere5 = " and AddTime between '" + SqlText(AjaxDateFrom.Text.ToString().Trim()) + "' and '" + SqlText(AjaxDateTo.Text.ToString().Trim()) + "'";
        }
        // Filters are appended in a fixed order onto the base condition; empty parts add nothing.
        SqlStrWhere = SqlStrWhere + SqlWhere1 + SqlWhere2 + SqlWhere3 + SqlWhere4 + SqlWhere5;
        Session["GetProductWhere"] = SqlStrWhere;///查询再刷新页面结果保留
        OrderListBind(SqlStrWhere);

    }


    ///翻页事件
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        // Page fields are recreated on every request, so the session copy is what carries the last
        // filter across page changes.
        OrderListBind(Convert.ToString(Session["GetProductWhere"]));
    }
}
