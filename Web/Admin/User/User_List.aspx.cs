/*
 * Lists users in a paged DataList with a keyword search, check-all toggling and bulk delete. The
 * current WHERE clause is kept in Session["SqlStrWhere"], so paging and deletion rebind with the
 * same filter; it is reset to empty on the first load. ProListBind fetches every matching row,
 * then a PagedDataSource shows just the pager's current page. While binding, each row's member
 * label is rewritten with a looked-up member name.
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
using LanleTec;

public partial class Admin_User_User_List : System.Web.UI.Page
{
    PririVel.user Mymodel = new PririVel.user();
    GetPublic GetAdmin = new GetPublic();
    /// <summary>
    /// Holds the filter only for the current request; the session copy carries it across postbacks.
    /// </summary>
    public string SqlStrWhere = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!GetAdmin.VerifyLogin())
        {
            Alert.AlertMsg("对不起，您没有登陆或者登陆时间太长！", "/Admin/Login.aspx");
            return;
        }
        if (!IsPostBack)
        {
            Session["SqlStrWhere"] = "";
            ProListBind(SqlStrWhere);
        }

    }
    /// <summary>
    /// 数据绑定
    /// </summary>
    /// <param name="SqlWhere"></param>
    public void ProListBind(string SqlWhere)
    {

        DataSet ds = new DataSet();
        ds = Mymodel.GetList(SqlWhere, " order by actiondate desc");

        // All matching rows are loaded and the pager gets the full count. Pager.CurrentPageIndex
        // counts from 1 while PagedDataSource counts from 0, so page 3 with PageSize 10 shows rows
        // 20 to 29.
        Pager.RecordCount = ds.Tables[0].Rows.Count;
        PagedDataSource objPds1 = new PagedDataSource();
        objPds1.DataSource = ds.Tables[0].DefaultView;
        objPds1.AllowPaging = true;
        objPds1.CurrentPageIndex = Pager.CurrentPageIndex - 1;

        objPds1.PageSize = Pager.PageSize;
        ProList.DataSource = objPds1;
        ProList.DataKeyField = "id";
        ProList.DataBind();
        SelectAll.Text = "全选";

    }

    /// <summary>
    /// 选择全部
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void SelectAll_Click(object sender, EventArgs e)
    {

        // The button's text doubles as the toggle state. 全选 checks every row and switches the text
        // to 反选, which unchecks the rows again; ProListBind resets the text to 全选.
        if (this.SelectAll.Text == "全选")
        {
            foreach (DataListItem li in this.ProList.Items)
            {
                CheckBox ck = (CheckBox)li.FindControl("H_tdclass");
                ck.Checked = true;
            }

            SelectAll.Text = "反选";
        }
        else
        {
            foreach (DataListItem li in ProList.Items)
            {
                CheckBox ck = (CheckBox)li.FindControl("H_tdclass");
                ck.Checked = false;
            }

            SelectAll.Text = "全选";
        }

    }

    /// <summary>
    /// 会员类型
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ProList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rv = (DataRowView)e.Item.DataItem;
            Label lt = (Label)e.Item.FindControl("lblMember");
            // lblMember arrives holding the user's id as text, which must be an integer or
            // Convert.ToInt32 throws. That id drives the member name lookup, and the result
            // replaces the label text.
            string str = GetAdmin.GetMember("Select memberid from [user] where id=" + Convert.ToInt32(lt.Text), "membername", "member");
            lt.Text = str;
        }

    }

    /// <summary>
    /// 服务器控件 数据删除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void DeletePro_Click(object sender, EventArgs e)
    {
        foreach (DataListItem Item in this.ProList.Items)
        {
            CheckBox CBox = (CheckBox)Item.FindControl("H_tdclass");
            // DataKeys holds the id column set as DataKeyField in ProListBind, read by item
            // position.
            int ProID = (int)ProList.DataKeys[Item.ItemIndex];

            if (CBox.Checked == true)
            {
                Mymodel.Delete(ProID);
            }

        }
        // The saved filter is reapplied so the list keeps the same search after deleting.
        if (Session["SqlStrWhere"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["SqlStrWhere"].ToString().Trim();

        }

        ProListBind(SqlStrWhere);

        Alert.AlertRedirect("User_List.aspx", this.Page);

    }

    /// <summary>
    /// 搜索
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void query_Click(object sender, EventArgs e)
    {
        PageCount.Text = "10";//每页记录数

        // Single quotes are doubled so a quote in the keyword stays inside the SQL string literal.
        string namekey = this.namekey.Text.ToString().Trim().Replace("'", "''");

        // Fuzzy wraps the keyword in % for a LIKE match; otherwise it must equal the username or
        // nickname exactly. Either way, a match on one of the two columns is enough.
        if (this.Fuzzy.Checked)
        {
            SqlStrWhere = " where username like '%" + namekey + "%' or nickname like'%" + namekey + "%'";
        }
        else
        {
            SqlStrWhere = " where username='" + namekey + "' or nickname='" + namekey + "'";
        }

        Session["SqlStrWhere"] = SqlStrWhere;

        ProListBind(SqlStrWhere);
    }

    /// <summary>
    /// 页数变动时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        // Convert.ToString gives an empty string when the session value is missing, which lists
        // all users.
        ProListBind(Convert.ToString(Session["SqlStrWhere"]));
    }
}
