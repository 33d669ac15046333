/*
 * Admin moderation page for product reviews. On every request, Page_Load checks the login and
 * picks a query from the TitleType query string: "tags" selects istrue 0, "spam" selects istrue 1,
 * and anything else selects all reviews. ReviewBind loads the whole result into a DataSet and
 * pages it in memory with a PagedDataSource driven by the Pager control. Each action button walks
 * the rows of the current page, acts on the checked ones by the Id in DataKeys, and rebinds with
 * the same filter.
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
using Alerts;

public partial class Admin_Product_Product_Comment : System.Web.UI.Page
{

    private GetPublic bll = new GetPublic();
    private review review = new review();
    /// <summary>
    /// Click handlers run after Page_Load, so Sqlstr is already set from the query string when they
    /// rebind.
    /// </summary>
    public string Sqlstr = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!bll.VerifyLogin())
        {
            Alert.AlertMsg("您還沒有登錄，請先登錄","/Admin/Login.aspx");
        }
        else
        {
            string TitleType = Request.QueryString["TitleType"];
            switch (TitleType)
            {
                case "all":
                    Sqlstr = "select * from review";
                    break;
                case "tags":
                   Sqlstr = "select * from review where istrue = 0";
                    break;
                case "spam":
                     Sqlstr = "select * from review where istrue = 1";
                    break;
                default:
                    Sqlstr = "select * from review";
                    break;
            }
            if (!IsPostBack)
            {
                ReviewBind(Sqlstr);
            }
        }
    }
    //商品評論綁定
    public void ReviewBind(string Sqlstr)
    {
        DataSet ds = new DataSet();
        ds = bll.GetList(Sqlstr);
        // RecordCount is the full row count. Pager pages start at 1 but PagedDataSource pages
        // start at 0, so Pager page 3 with PageSize 10 shows rows 20 to 29.
        Pager.RecordCount = ds.Tables[0].Rows.Count;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = ds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;
        Review.DataSource = pds;
        Review.DataKeyField = "Id";
        Review.DataBind();
        // Rebinding creates unticked checkboxes, so the toggle text is reset to match.
        SelectAll.Text = "全選";
    }
    protected void Review_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items have no data row, so only item and alternating item
        // rows are filled.
        if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
        {

            Label proid = (Label)e.Item.FindControl("proid");
            DataRowView drProduct = (DataRowView)e.Item.DataItem;
            // The label named proid shows the Picture column.
            proid.Text = drProduct["Picture"].ToString();
            Label UserName = (Label)e.Item.FindControl("UserName");
            UserName.Text = drProduct["UserName"].ToString();
            Label review_date = (Label)e.Item.FindControl("review_date");
            review_date.Text = drProduct["review_date"].ToString();
            Label comment = (Label)e.Item.FindControl("istrue");
            // istrue 1 shows ×, which matches the spam filter; any other value shows √.
            comment.Text = Convert.ToInt32(drProduct["istrue"]) == 1 ? "×" : "√";

        }
    }
    //全選
    protected void SelectAll_Click(object sender, EventArgs e)
    {
        // The button text doubles as the toggle state, and only the rows on the current page are
        // changed.
        if (SelectAll.Text == "全選")
        {
            foreach (DataListItem row in Review.Items)
            {
                CheckBox checkbox = (CheckBox)row.FindControl("Select");
                checkbox.Checked = true;
            }
            SelectAll.Text = "全清";
        }
        else
        {
            foreach (DataListItem row in Review.Items)
            {
                CheckBox checkbox = (CheckBox)row.FindControl("Select");
                checkbox.Checked = false;
            }
            SelectAll.Text = "全選";
        }
    }
    //推薦
        protected void Recommend_Click(object sender, EventArgs e)
        {
            foreach (DataListItem row in Review.Items)
            {
                CheckBox checkbox = (CheckBox)row.FindControl("Select");
                
                int ID = (int)Review.DataKeys[row.ItemIndex];
                if (checkbox.Checked)
                {
                   // Recommend sets istrue to 0, the same value Pass sets, so the review leaves
                   // the spam filter.
                   bll.Execute("update review SET istrue = "+0+" where Id = " + ID+"");
                   
                }
            }
            ReviewBind(Sqlstr);
        }
        //刪除
    protected void DeletePro_Click(object sender, EventArgs e)
    {
        foreach (DataListItem row in Review.Items)
        {
            CheckBox checkbox = (CheckBox)row.FindControl("Select");
            int ID = (int)Review.DataKeys[row.ItemIndex];
            if (checkbox.Checked)
            {
                // Deletion goes through the review business object rather than an SQL string.
                review.Delete(ID);

            }
        }
        ReviewBind(Sqlstr);
    }
    //不推薦
    protected void NoRecommend_Click(object sender, EventArgs e)
    {
        foreach (DataListItem row in Review.Items)
        {
        CheckBox checkbox = (CheckBox)row.FindControl("Select");

        int ID = (int)Review.DataKeys[row.ItemIndex];
        if (checkbox.Checked)
        {
            // Setting istrue to 1 moves the review under the spam filter.
            bll.Execute("update review SET istrue = "+1+" where Id = " + ID+"");

        }
        }
        ReviewBind(Sqlstr);
    }
    //通過審核
    protected void Pass_Click(object sender, EventArgs e)
    {
        foreach (DataListItem row in Review.Items)
        {
            CheckBox checkbox = (CheckBox)row.FindControl("Select");


            int ID = (int)Review.DataKeys[row.ItemIndex];
            if (checkbox.Checked)
            {
                bll.Execute("update review SET istrue = " + 0 + " where Id = " + ID + "");

            }
        }
        ReviewBind(Sqlstr);
    }
    //商品評論翻頁事件
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        // The new page index is read from Pager inside ReviewBind.
        ReviewBind(Sqlstr);
    }
}
