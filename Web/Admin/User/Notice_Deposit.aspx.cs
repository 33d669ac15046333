/*
 * Admin list of deposit records, newest first and paged, with an optional filter by username and a
 * button that marks a record as processed by setting substatut to 1. The filter clause is kept in
 * Session["depsqlstr"] because the SqlStrWhere field starts empty on every request, so page
 * changes read the filter back from the session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;




public partial class Admin_User_Notice_Deposit : System.Web.UI.Page
{

    PririVel.deposit BllDep = new PririVel.deposit();
    PririVel.bill BllBill = new PririVel.bill();
    PririVel.GetPublic BllGp = new PririVel.GetPublic();
    public string SqlStrWhere = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!BllGp.VerifyLogin())
        {
            Alert.AlertMsg("登录信息有误!", "/Admin/Login.aspx");
        }
        else
        {
            if (!IsPostBack)
            {
                Session["depsqlstr"] = SqlStrWhere;
                DepositBind(SqlStrWhere);

            }
        }
        
    }
    public void DepositBind(string SqlWhere)
    {
        DataSet Sds = new DataSet();
        Sds = BllDep.GetList(SqlWhere, "id desc");
        // The whole result set is loaded and counted, and the PagedDataSource then cuts out only
        // the current page.
        Pager.RecordCount = Sds.Tables[0].Rows.Count;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = Sds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        // The pager's index is one-based while PagedDataSource is zero-based, so pager page 1 maps
        // to index 0.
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
            DataRowView Drv = (DataRowView)e.Item.DataItem;
            Label LbStatut = (Label)e.Item.FindControl("statut");
            // The statut label holds a user id; an empty value shows the shop-operation text, and
            // an id with no matching username shows the fallback store name.
            if (LbStatut.Text.ToString().Trim() != "")
            {
                string str = BllGp.GetMember("select username from user_list where id="+Convert.ToInt32(LbStatut.Text)+"", "username","");
                LbStatut.Text =str;
                if (str.Trim() == "")
                {
                    LbStatut.Text = "示例商店";
                }
            }
            else
            {
                LbStatut.Text = "商城操作";
            }

            Button Bt = (Button)e.Item.FindControl("update");
            int Substatut = Convert.ToInt32(Drv["substatut"]);
            // Records already marked with substatut 1 have their update button disabled.
            if (Substatut == 1)
            {
                Bt.Enabled = false;
            }
            else
            {
                Bt.Enabled = true;
            }

        }
    }
    protected void query_Click(object sender, EventArgs e)
    {
        PageCount.Text = "0";
        string strName = realname.Text.ToString().Trim();
        // Single quotes in the name are doubled inside the SQL literal, so O'Neil becomes O''Neil.
        SqlStrWhere = " username='" + strName.Replace("'", "''") + "'";
        Session["depsqlstr"] = SqlStrWhere;
        DepositBind(SqlStrWhere);
    }
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        // The stored filter keeps the same query across page changes.
        DepositBind(Convert.ToString(Session["depsqlstr"]));
    }

    protected void Deposit_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(Deposit.DataKeys[e.Item.ItemIndex]);
        BllGp.Execute("update deposit set substatut=1 where id=" + id + "");
        // This rebinds with the field's value on this request, which is its initial empty string,
        // not the filter held in the session.
        DepositBind(SqlStrWhere);
        Alert.AlertRedirect("预存款更改成功!", this.Page);
    }
}
