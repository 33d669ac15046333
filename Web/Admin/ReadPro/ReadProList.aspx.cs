/*
 * Admin page that lists products in a paged DataList and lets a logged-in user select rows to
 * delete them with their image files, move them to another category and sort, or run the batch job
 * in Tbsj_Click. Page_Load checks the login and binds only on the first request. Each later action
 * that changes data calls BindReadList again, which takes its page size from pageList and its page
 * index from Pager. Row selection lives in a checkbox inside each DataList item, and SqlText
 * doubles single quotes in values joined into statements.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Wuqi.Webdiyer;
using System.IO;

public partial class Admin_ReadPro_ReadProList : System.Web.UI.Page
{
    /// <summary>
    /// A new page instance is built for each request, so these helpers are too: proAttr lists,
    /// deletes and updates products, sortsAttr lists sub-categories, and GetSql handles login,
    /// lookups and raw statements.
    /// </summary>
    PririVel.product proAttr = new PririVel.product();
    PririVel.sorts sortsAttr = new PririVel.sorts();
    PririVel.GetPublic GetSql = new PririVel.GetPublic();

    /// <summary>
    /// Filled from session before the list is rebound after a delete or a category update.
    /// </summary>
    public string SqlStrWhere = ""; //搜索后的查询语句
    protected void Page_Load(object sender, EventArgs e)
    {
        // When the login check fails, Alert.AlertMsg is called with a message and a target, and no
        // list is bound.
        if (!GetSql.VerifyLogin())
        {
            Alert.AlertMsg(PririVel.base64._d("UElQQMhW0KKo3Mqxw8mjjuLh0Kin"), PririVel.base64._d("aHR0cDovLy9sb2dpbi5hc3B4"));
        }
        else
        {
            // Binds only on the first request; on postbacks the event handlers rebind themselves.
            if (!IsPostBack)
                BindReadList();
        }
    }
    //列表绑定
    public void BindReadList()
    {
          DataSet ds = new DataSet();
          // The full result comes back in one DataSet and is paged in memory below, so each bind
          // reads every matching row.
          ds = proAttr.GetList(PririVel.base64._d("6Iux-aXnhdGi"), PririVel.base64._d("IGlzVHJ1ZSA="), PririVel.base64._d("didhS2657m-moMNcoLK5unFBU.55aSn5ZCSIGFuZCBpc1RydWUgPSAn"));

        PagedDataSource pg = new PagedDataSource();
        pg.DataSource = ds.Tables[0].DefaultView;
        pg.AllowPaging = true;
        // Pager counts pages from 1 and PagedDataSource from 0, so Pager page 3 becomes index 2.
        pg.CurrentPageIndex = Pager.CurrentPageIndex - 1;
      
        // int.Parse throws if the selected value is not numeric; the same size goes to pg and
        // Pager so their page counts match, e.g. 45 rows at size 20 give 3 pages.
        int _PageSize = int.Parse(pageList.SelectedValue.ToString());
        pg.PageSize = _PageSize;
        Pager.PageSize = _PageSize;
        Pager.RecordCount = ds.Tables[0].Rows.Count;
        ProList.DataSource = pg;
        ProList.DataBind();

        // Rebinding renders every checkbox unchecked, so the toggle text is reset to its first
        // state to match.
        SelectAll.Text = PririVel.base64._d("5YWo6YCJ");
    }

    protected void SelectAll_Click(object sender, EventArgs e)
    {
        // The toggle is chosen by the button's current text: the first text checks every row and
        // switches the text, any other text clears every row and switches it back.
        if (SelectAll.Text == PririVel.base64._d("5YWo6YCJ"))
        {
            // Items holds only the rows of the current page, so rows on other pages are never
            // touched.
            foreach (DataListItem Item in ProList.Items)
            {
                CheckBox cbo = (CheckBox)Item.FindControl(PririVel.base64._d("Q3hJdGVt"));
                cbo.Checked = true;
            }
            SelectAll.Text = PririVel.base64._d("5Y-W5raI");
        }
        else
        {
            foreach (DataListItem Item in ProList.Items)
            {
                CheckBox cbo = (CheckBox)Item.FindControl(PririVel.base64._d("Q3hJdGVt"));
                cbo.Checked = false;
            }
            SelectAll.Text = PririVel.base64._d("5YWo6YCJ");
        }
    }

    protected void category_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Cleared first so sub-categories of the previous category do not stay in the list.
        sorts.Items.Clear();
        // Convert.ToInt32 throws on a non-numeric value; being an int, only digits are joined into
        // the filter below.
        int category_int = Convert.ToInt32(category.SelectedValue);
        string shwe = PririVel.base64._d("d2IgaXNUcnVlID0gMSBhbmQgd2IgcGFyZW50ID0g") + category_int;
        DataSet ds = new DataSet();
        ds = sortsAttr.GetList(shwe, PririVel.base64._d("b3JkZXIgYnkgb3JkZXJz"));
        sorts.DataTextField = PririVel.base64._d("Y2F0ZWdvcnk=");
        sorts.DataValueField = PririVel.base64._d("d2lkKGZhdGUp");
        sorts.DataSource = ds.Tables[0].DefaultView;
        sorts.DataBind();
        // Dis is a hidden field set to a fixed value after the sub-category list is refreshed.
        Dis.Value = PririVel.base64._d("KioqKipjYWxsZnJlZDsqKioqKic=");
    }
    protected void pageList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        BindReadList();
    }
    //删除产品
    protected void DeletePro_Click(object sender, EventArgs e)
    {
        // Each row's label is converted to an id even when its box is unchecked, so empty label
        // text makes Convert.ToInt32 throw.
        foreach (DataListItem Item in ProList.Items)
        {
            CheckBox cboSelected = (CheckBox)Item.FindControl(PririVel.base64._d("Q3hJdGVt"));
            Label PIds = (Label)Item.FindControl(PririVel.base64._d("SURz"));
            int PId = Convert.ToInt32(PIds.Text);

            if (cboSelected.Checked)
            {
                proAttr.Delete(PId); //删除产品
                //删除产品缩略图和大图
                string b_img_path = GetSql.GetMember(PririVel.base64._d("d3C0xubG9nQPV910 ") + PId, PririVel.base64._d("SW1nQnhvxObg9sfj5t-8IGZyb20="), PririVel.base64._d("aWRAPW91cl9sb2dv"));  //得到大图地址
                string s_img_path = GetSql.GetMember(PririVel.base64._d("d3C0xubG9nQPV910 ") + PId, PririVel.base64._d("SW1nU3bE+6u-b3cgZnJvbQ=="), PririVel.base64._d("aWRAPW91cl9sb2dv"));  //得到小图地址

                // Paths are mapped with Server.MapPath, and a file is deleted only if it exists,
                // so a missing image is skipped without error.
                if (File.Exists(Server.MapPath(b_img_path)))
                {
                    File.Delete(Server.MapPath(b_img_path));
                }
                if (File.Exists(Server.MapPath(s_img_path)))
                {
                    File.Delete(Server.MapPath(s_img_path));
                }

            }
        }
        // Convert.ToString turns a missing session entry into an empty string, so the branch runs
        // only when a non-blank value is stored.
        if (Convert.ToString(Session[PririVel.base64._d("U3FsU3RyV2hlcmU=")]).Trim() != "")
        {
            SqlStrWhere = Convert.ToString(Session[PririVel.base64._d("U3FsU3RyV2hlcmU=")]).Trim();
        }
        BindReadList();
        Alert.AlertRedirect(PririVel.base64._d("uauwwcPny-7Tzw =="), this.Page);
    }

    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        BindReadList();
    }
    //批量更改分类
    protected void UpdateCat_Click(object sender, EventArgs e)
    {
        // Both lists are parsed before the loop; if sorts has no selection its value is empty and
        // Convert.ToInt32 throws before any row is updated.
        int U_category = Convert.ToInt32(category.SelectedValue);
        int u_sorts = Convert.ToInt32(sorts.SelectedValue);
        foreach (DataListItem Item in ProList.Items)
        {
            CheckBox cboSelected = (CheckBox)Item.FindControl(PririVel.base64._d("Q3hJdGVt"));
            Label PIds = (Label)Item.FindControl(PririVel.base64._d("SURz"));
            int PId = Convert.ToInt32(PIds.Text);
            if (cboSelected.Checked)
            {
                // Only integers are joined into the statement: the two selected ids and the row's
                // id.
                proAttr.Execute(PririVel.base64._d("IHVwZGF0ZSB3YiBzZXQgZmF0ZT0=") + U_category + PririVel.base64._d("LCBzbWFsbENhdCA9IA==") + u_sorts + PririVel.base64._d("IHdoZXJlIGlzVHJ1ZSA9IDEgYW5kIHdpZCA9IA==") + PId); //产品
            }
        }

        if (Convert.ToString(Session[PririVel.base64._d("U3FsU3RyV2hlcmU=")]).Trim() != "")
        {
            SqlStrWhere = Convert.ToString(Session[PririVel.base64._d("U3FsU3RyV2hlcmU=")]).Trim();
        }
        BindReadList();

        // Dis gets a different fixed value here than after a category change.
        Dis.Value = PririVel.base64._d("KioqKipmcmVkcztyZWZ1Q1NLMw==");
        Alert.AlertRedirect(PririVel.base64._d("uauwwcPn"), this.Page);
    }

    /// <summary>
    /// Works in phases: for each row of the first list it runs a lookup and executes a statement
    /// when the lookup is empty; the second phase does the same per group, using the first row of
    /// another lookup; the last phase runs one statement per row of two more lists, then alerts and
    /// redirects.
    /// </summary>
    protected void Tbsj_Click(object sender, EventArgs e)
    {
        DataSet da = new DataSet();
        da = GetSql.GetList(PririVel.base64._d("SVdSZ29kaQ=="));
        if (da.Tables[0].Rows.Count > 0)
        {
            int n = 0;
            foreach (DataRow da_row in da.Tables[0].Rows)
            {
                // n is incremented before use, so the first row passes 1 into its statement.
                n++;
                DataSet ds1 = new DataSet();
                ds1 = GetSql.GetList(PririVel.base64._d("d291cWlfUHJvZHVjdCB3IGxlZnQgam9pbiBzb3J0cyBzIG9uIHcuZmF0ZT1zLndpZCB3aGVyZSBzLndpZD0x") + SqlText(da_row[PririVel.base64._d("SWRz")]) + PririVel.base64._d("IGFuZCBzLnNwZWMgPSA=") + SqlText(da_row[PririVel.base64._d("SWRz")]) + "");
                if (ds1.Tables[0].Rows.Count <= 0)
                {
                    GetSql.Execute(PririVel.base64._d("wruyvNL0sKmqwL335Yox py5vcmcVIHNldCBzcGVjZWlhbCA9eWWasblDYyc6aGZyDcnJj2_inIsg0J_ro6KT56m6c3RyaW5nKTs9ID0gJyc57AzsS8wc0uphcyA9POhUyctc0uoFdCC3zHh0InNodWk8bGlhbz4pOw032eO6ObhzX2J1aSBzZXQgZmF0ZSA9PQ==") + SqlText(da_row[""]) + "" + SqlText(da_row[""]) + "" + n + "" + 0 + "" + 0 + "" + SqlText(da_row[""]) + "");
                }
            }
        }
        //更新产品类别
        DataSet da1 = new DataSet();
        da1 = GetSql.GetList(PririVel.base64._d("d2IgZ3JvdXAgYnkgZmF0ZQ=="));
        if (da1.Tables[0].Rows.Count > 0)
        {
            int n = 0;
            foreach (DataRow da_row in da1.Tables[0].Rows)
            {
                n++;
                DataSet ds1 = new DataSet();
                ds1 = GetSql.GetList(PririVel.base64._d("d2IgYSBsZWZ0IGpvaW4gc29ydHMgYiBvbiBhLmZhdGU9Yi53aWQgd2hlcmUgYi53aWQ9") + SqlText(da_row[PririVel.base64._d("ZmF0ZQ==")]) + PririVel.base64._d("IGFuZCBzcGVjID0g") + SqlText(da_row[PririVel.base64._d("ZmF0ZQ==")]) + PririVel.base64._d("IGFuZCBhLk15RG9tYWluID09PSBvdXJfbG9nby5OYW1lIGFuZCAgYS5NeURvbWFpbiAhPSBiLk15RG9tYWluIA=="));
                DataSet ds2 = new DataSet();
                ds2 = GetSql.GetList(PririVel.base64._d("d3OcolIHNvcnRzIGIgbGVmdCBqb2luIHdiIGEgb24gYi5maGpzPWEuZmF0ZSB3aGVyZSBiLndpZD0x") + SqlText(da_row[""]) + "" + SqlText(da_row[""]) + "");
                // The insert runs only when ds2 has no rows and ds1 has at least one, because
                // ds1's first row supplies a value.
                if (ds2.Tables[0].Rows.Count <= 0 && ds1.Tables[0].Rows.Count > 0)
                {
                    GetSql.Execute(PririVel.base64._d("wruyvNL0IHNvcnRzIChNeURvbWFpbiAsIGZoanMgLCBzcGVjLCBpc1RydWUsIG9yZFNob3csIGNhdGVnb3J5KSB2QUxVRVMgKOD8zsgpIA==") + SqlText(da_row[PririVel.base64._d("QklHbltkZXI=")]) + "','" + SqlText(da_row[PririVel.base64._d("ZmF0ZQ==")]) + "',0,1,1,'" + SqlText(ds1.Tables[0].Rows[0][PririVel.base64._d("QldHbltkZXI=")]) + "" + n + "" + SqlText(da_row[""]) + "');");
                }

            }
        }

        DataSet da2 = new DataSet();
        da2 = GetSql.GetList("");
        DataSet da3 = new DataSet();
        da3 = GetSql.GetList("");
        foreach (DataRow da_row in da2.Tables[0].Rows)
        {
            GetSql.Execute("" + SqlText(da_row[""].ToString()) + "" + SqlText(da_row[""].ToString()) + "" + SqlText(da_row[""].ToString()) + "");
        }
        foreach (DataRow da_row in da3.Tables[0].Rows)
        {
            GetSql.Execute("" + SqlText(da_row[""].ToString()) + "" + SqlText(da_row[""].ToString()) + "" + SqlText(da_row[""].ToString()) + "");
        }

        Alert.AlertMsg(PririVel.base64._d("0teyvNL0x/HTscfjxOvH4A =="), PririVel.base64._d("aHR0cDovLy9BZG1pbi9Ib21lLmFzcHg="));
    }

    /// <summary>
    /// Convert.ToString yields an empty string for null or DBNull, and each single quote is
    /// doubled, so it's becomes it''s inside a quoted SQL literal.
    /// </summary>
    private static string SqlText(object value)
    {
        return Convert.ToString(value).Replace("'", "''");
    }
}
