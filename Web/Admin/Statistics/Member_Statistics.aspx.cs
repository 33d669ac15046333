/*
 * Lists members ten per page in a DataList and, for each listed member, totals the Numb and
 * Paymoney columns of the matching book rows. Two WHERE fragments drive it: a member filter built
 * by query_Click and a date-range filter built by Statistics_Click. Both are stored in Session
 * because page fields reset on every request. Every paging and search handler sets the page-number
 * text boxes, reloads the member filter from Session and calls UserListBind. The DataBind in
 * UserListBind fires UserList_ItemDataBound once per row, which runs the per-member book query.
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
using DallaVo;
using LanleTec;
using System.Drawing.Text;
using System.Drawing.Imaging;

public partial class Admin_Statistics_Member_Statistics : System.Web.UI.Page
{
    PririVel.user bll = new PririVel.user();
    /// <summary>
    /// Member filter passed to bll.GetList; "1=1" matches every row, so the fragment works alone or
    /// joined with "and".
    /// </summary>
    public string SqlStrWhere = "1=1";
    /// <summary>
    /// Date-range filter that starts each per-member book query; it has the same "1=1" match-all
    /// default.
    /// </summary>
    public string StrWhere = "1=1";
    PririVel.GetPublic bll_g = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Empty strings mean no filter is saved. The handlers test for empty before replacing the
        // "1=1" defaults, and calling ToString on these Session keys needs them to exist.
        if (!IsPostBack)
        {
           Session["SqlStrWhere"] = "";
           Session["StrWhere"] = "";
        }
    }

    public void UserListBind(string SqlWhere)
    {
        DataSet ds = new DataSet();
        // Rows come back newest first by WriteTime; the whole result is loaded and paged in memory
        // below.
        ds = bll.GetList(SqlWhere, "WriteTime desc");

        PagedDataSource pds = new PagedDataSource();

        pds.DataSource = ds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.PageSize = 10;

        // Num shows the total matching row count, not the count on the current page.
        Num.Text = ds.Tables[0].Rows.Count.ToString();

        // PageCount.Text holds the 1-based page number set by the buttons, and CurPage is its
        // zero-based index. For example, 23 rows make 3 pages; "3" gives CurPage 2 and PageNum
        // "3/3", and the last-page branch enables only first and previous.
        int CurPage = Convert.ToInt32(PageCount.Text) - 1;

        PageNum.Text = (CurPage + 1) + "/" + pds.PageCount.ToString();
        pds.CurrentPageIndex = CurPage;
        // LinkButton1 and 2 move to the first and previous page, and 3 and 4 to the next and last.
        // Each branch enables only the moves that stay inside 0..PageCount-1; a single page falls
        // to the final branch, which disables all four.
        if (CurPage == 0 && pds.PageCount != 1)
        {
            this.LinkButton1.Enabled = false;
            this.LinkButton2.Enabled = false;
            this.LinkButton3.Enabled = true;
            this.LinkButton4.Enabled = true;
        }
        else if (CurPage == pds.PageCount - 1 && pds.PageCount != 1)
        {
            this.LinkButton1.Enabled = true;
            this.LinkButton2.Enabled = true;
            this.LinkButton3.Enabled = false;
            this.LinkButton4.Enabled = false;

        }
        else if (CurPage > 0 && CurPage < pds.PageCount - 1)
        {
            this.LinkButton1.Enabled = true;
            this.LinkButton2.Enabled = true;
            this.LinkButton3.Enabled = true;
            this.LinkButton4.Enabled = true;
        }
        else //你无右侧没有任何数据的情况
        {
            this.LinkButton1.Enabled = false;
            this.LinkButton2.Enabled = false;
            this.LinkButton3.Enabled = false;
            this.LinkButton4.Enabled = false;
        }
        // PageEnd keeps the page total for LinkButton4 and for the range check in Button1_Click.
        PageEnd.Text = pds.PageCount.ToString();
        this.UserList.DataSource = pds;
        this.UserList.DataKeyField = "ID";
        this.UserList.DataBind();
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // Each paging handler writes the target page into PageCount, which UserListBind reads. It
        // also echoes the page into PageSize, the box that Button1_Click reads.
        PageCount.Text = "1";
        PageSize.Text = "1";
        // Reload the saved member filter so paging keeps the last search; with none saved, the
        // "1=1" default lists all members.
        if (Session["SqlStrWhere"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["SqlStrWhere"].ToString().Trim();
        }
        UserListBind(SqlStrWhere);
    }
    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        // Steps back one page. UserListBind disables this button on the first page.
        int bianm = Convert.ToInt32(PageCount.Text) - 1;
        PageCount.Text = bianm.ToString();
        PageSize.Text = bianm.ToString();
        if (Session["SqlStrWhere"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["SqlStrWhere"].ToString().Trim();
        }
        UserListBind(SqlStrWhere);
    }
    protected void LinkButton3_Click(object sender, EventArgs e)
    {
        int bianm = Convert.ToInt32(PageCount.Text) + 1;
        PageCount.Text = bianm.ToString();
        PageSize.Text = bianm.ToString();
        if (Session["SqlStrWhere"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["SqlStrWhere"].ToString().Trim();
        }
        UserListBind(SqlStrWhere);
    }
    protected void LinkButton4_Click(object sender, EventArgs e)
    {
        PageCount.Text = PageEnd.Text;
        PageSize.Text = PageEnd.Text;

        if (Session["SqlStrWhere"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["SqlStrWhere"].ToString().Trim();
        }
        UserListBind(SqlStrWhere);
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The jump target is the number typed into PageSize; a value above the page total shows a
        // message instead of rebinding.
        int bianm = Convert.ToInt32(PageSize.Text);
        if (bianm > Convert.ToInt32(PageEnd.Text))
        {
            Alert.AlertRedirect("你输入的转向页不存在请检查后重试！", this.Page);
        }
        else
        {
            PageCount.Text = bianm.ToString();
            PageSize.Text = bianm.ToString();
            if (Session["SqlStrWhere"].ToString().Trim() != "")
            {
                SqlStrWhere = Session["SqlStrWhere"].ToString().Trim();
            }
            UserListBind(SqlStrWhere);
        }
    }
    protected void Statistics_Click(object sender, EventArgs e)
    {
        // Both dates are required; each missing date shows its own message and stops the handler.
        if (AjaxDateFrom.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请选择要统计的开始日期", this.Page);
        }         
        else if (AjaxDateTo.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请选择要统计的结束日期", this.Page);
        }
        else
        {
            if ((AjaxDateFrom.Text.ToString().Trim() != "") && (AjaxDateTo.Text.ToString().Trim() != ""))
            {
                // Selects book rows whose yeardi..yeargao span overlaps the chosen range, meaning
                // the span ends on or after From and starts on or before To. Single quotes are
                // doubled so they stay inside the string literals.
                StrWhere = "yeargao<='" + AjaxDateTo.Text.ToString().Trim().Replace("'", "''") + "' and yeardi>='" + AjaxDateFrom.Text.ToString().Trim().Replace("'", "''") + "'";
            }
            else
            {
                StrWhere = "yeargao='1999/01/01'";          
            }
            // Saved so that UserList_ItemDataBound applies the range to each member's totals, both
            // during the rebind below and on later paging.
            Session["StrWhere"] = StrWhere;
            // Rebinding runs UserList_ItemDataBound again so the totals use the new range;
            // SqlStrWhere here holds its field default "1=1".
            UserListBind(SqlStrWhere);
        }
    }
    protected void UserList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items have no data row, so only item rows are filled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView row = (DataRowView)e.Item.DataItem;
            Label lbname = (Label)e.Item.FindControl("lbname");
            Label Label_Numb = (Label)e.Item.FindControl("Label_Numb");
            Label Label_Paymoney = (Label)e.Item.FindControl("Label_Paymoney");
            int Numb = 0;
            float Paymoney = 0.0f;

            // The label's current text is read as an integer id and passed to bll_g.GetMember with
            // the username column and the [user] table; the result replaces the label text.
            lbname.Text = bll_g.GetMember("id= " + Convert.ToInt32(lbname.Text), "username", "[user]");


            // Without a saved date range, StrWhere keeps "1=1" and the totals cover all of the
            // member's book rows.
            if (Session["StrWhere"].ToString().Trim() != "")
            {
                StrWhere = Session["StrWhere"].ToString();
            }
            //综合条件
            string RowWhere = StrWhere + " and hyid=" + row["id"].ToString().Trim() + " ";
            DataSet ds = new DataSet();
            // Each listed member costs one query, and the sums are built in code. For example, two
            // rows with Numb 2 and 3 and Paymoney 1.5 and 4 give 5 and 5.5.
            ds = bll_g.GetList("select * from book where " + RowWhere + " ");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Numb += Convert.ToInt32(dr["Numb"]);
                Paymoney += Convert.ToSingle(dr["Paymoney"]);
            }
            Label_Numb.Text = Numb.ToString();
            Label_Paymoney.Text = Paymoney.ToString();        
        }
    }
    protected void query_Click(object sender, EventArgs e)
    {
        // A new search restarts at page 1.
        PageCount.Text = "1";
        string Namekey = namekey.Text.ToString().Trim().Replace("'", "''");
        // With Fuzzy checked, ClassMConName only needs to contain the key (LIKE '%key%');
        // otherwise it must equal the key. Either way, the member ids come from
        // MaterialsClass.NomenclatureId.
        if (Fuzzy.Checked)
        {
            SqlStrWhere = "id in (select NomenclatureId from MaterialsClass where ClassMConName like '%" + Namekey + "%')";
        }
        else
        {
            SqlStrWhere = "id in (select NomenclatureId from MaterialsClass where ClassMConName ='" + Namekey + "')";
        }
        // Saved so that later paging handlers rebuild the same filtered list.
        Session["SqlStrWhere"] = SqlStrWhere;
        UserListBind(SqlStrWhere);
    }
}
