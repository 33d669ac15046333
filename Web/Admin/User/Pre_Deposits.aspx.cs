/*
 * Prepaid deposit summary page that lists members with paging and shows, for each one, the total
 * deposited, the amount repaid and the remainder. The current filter is kept in
 * Session["cx_pre_deposit"], so paging postbacks reuse the last search. Each bound row runs its
 * own name lookup and its own sum query against the deposit table.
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

public partial class Admin_User_Pre_Deposits : System.Web.UI.Page
{
    PririVel.deposit deposit_bll = new PririVel.deposit();
    PririVel.user user_bll = new PririVel.user();
    PririVel.GetPublic Public_BLL = new PririVel.GetPublic();
    /// <summary>
    /// This starts empty, so the first load lists every member without a filter.
    /// </summary>
    public string SqlStrWhere = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Public_BLL.VerifyLogin())
        {
            if (!IsPostBack)
            {
                Session["cx_pre_deposit"] = SqlStrWhere;
                DepositBind(SqlStrWhere);
            }
        }
        else
        {
            Alert.AlertMsg("请重新登陆", "/Admin/Login.aspx");
        }
    }

    public void DepositBind(string SqlWhere)
    {
        DataSet ds = new DataSet();
        // Every matching member is loaded, ordered by id, and the result is then paged in memory.
        ds = user_bll.GetList(SqlWhere, "id asc");
        Pager.RecordCount = ds.Tables[0].Rows.Count;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = ds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        // The pager counts pages from 1 and PagedDataSource counts from 0, hence the subtraction.
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;
        Deposit.DataSource = pds;
        

        Deposit.DataKeyField = "id";
        Deposit.DataBind();
    }

    protected void Deposit_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView row = (DataRowView)e.Item.DataItem;
            Label realname = (Label)e.Item.FindControl("realname");
            // The label's bound text must be a numeric user id, which is replaced with that user's
            // realname. Convert.ToInt32 throws if the text is not numeric.
            realname.Text = Public_BLL.GetMember("select realname from [user] where id =" + Convert.ToInt32(realname.Text), "realname", "");

            //总计预缴款 该会员所有的预缴款   
            string uid = row["id"].ToString().Trim();
            DataSet ds_deposit = new DataSet();
            // Only deposits with ischange 3 are counted. The SUM returns one row, holding DBNull
            // when the member has no such deposits.
            ds_deposit = Public_BLL.GetList("select sum(paymoney) as paymoney,sum(publicprice) as publicprice from deposit where uid =" + uid +" and ischange=3");
           
            Label deposits= (Label)e.Item.FindControl("deposit");//总计  
            Label repayments = (Label)e.Item.FindControl("repayment"); //还款
            Label remainders = (Label)e.Item.FindControl("remainder"); //余款
            decimal dep = 0;//总计
            decimal rep = 0;//还款
            if (ds_deposit.Tables[0].Rows[0]["paymoney"] != System.DBNull.Value)
            {
                dep = Convert.ToDecimal(ds_deposit.Tables[0].Rows[0]["paymoney"]);
 
            }
            if (ds_deposit.Tables[0].Rows[0]["publicprice"] != System.DBNull.Value)
            {
                rep = Convert.ToDecimal(ds_deposit.Tables[0].Rows[0]["publicprice"]);
            }
            deposits.Text = Convert.ToString(dep);
            repayments.Text = Convert.ToString(rep);
            // For example, paymoney 500 and publicprice 120 show as 500, 120 and 380.
            remainders.Text = Convert.ToString(dep - rep);

        }
    }

    protected void query_Click(object sender, EventArgs e)
    {
        PageCount.Text = "-1";
        string username = realname.Text.ToString().Trim();
        // The name is wrapped in % for a substring LIKE match, and its quotes are doubled.
        SqlStrWhere = "where id in(select id from [user] where realname like  '%" + username.Replace("'", "''") + "%')";
        Session["cx_pre_deposit"] = SqlStrWhere;
        DepositBind(SqlStrWhere);
    }
    //分页
    protected void Pager_PageChanged(object sender, System.EventArgs e)
    {
        // Convert.ToString turns a missing session value into "", which lists all members.
        DepositBind(Convert.ToString(Session["cx_pre_deposit"]));
    }
}
