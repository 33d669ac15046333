/*
 * Lists the products whose filter includes authenticate=2 in a paged DataList, and lets the admin
 * select and delete them. The current WHERE clause is kept in Session so Pager_PageChanged can
 * rebind with the same filter. query_Click builds a new filter from the name box. The delete
 * handlers look up each product's photo and pic paths, delete the row, and then delete those files
 * if they exist on disk.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using Alerts;
using PririVel;

public partial class Admin_Product_Product_Xiajia : System.Web.UI.Page
{



    GetPublic GP = new GetPublic();
    product CaiPinBll = new product();
    /// <summary>
    /// The page object is recreated on every request, so this field is back to "authenticate=2" on
    /// each postback; only Session keeps a filter built by query_Click.
    /// </summary>
    public string SqlStrWhere = "authenticate=2";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!GP.VerifyLogin())
        {

            Alert.AlertMsg("登陆超时，请重新登陆！", "/Admin/Login.aspx");

            return;
        }

        if (!IsPostBack)
        {
            Session["SqlStrWhere"] = SqlStrWhere;
            ProListBind(SqlStrWhere);
        }
    }

    #region//列表绑定
    public void ProListBind(string SqlWhere)
    {
        DataSet ds = new DataSet();
        // All matching rows are fetched, and PagedDataSource then picks out the current page in
        // memory.
        ds = CaiPinBll.GetList(" id ", SqlWhere, "");
        Pager.RecordCount = ds.Tables[0].Rows.Count;

        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = ds.Tables[0].DefaultView;

        pds.AllowPaging = true;
        // Pager counts pages from 1 and PagedDataSource from 0. For example, page 2 with PageSize
        // 10 shows rows 10 to 19.
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;

        ProList.DataSource = pds;
        ProList.DataBind();
        SelectAll.Text = "全选";
    }
    #endregion

    #region//页码绑定
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        ProListBind(Session["SqlStrWhere"].ToString());
    }
    #endregion

    #region 全选操作
    protected void SelectAll_Click(object sender, EventArgs e)
    {

        // The button's own text holds the toggle state: "全选" selects all rows on the current page
        // and switches the text, and the other text clears them.
        if (SelectAll.Text == "全选")
        {
            foreach (DataListItem myItem in ProList.Items)
            {
                DataListItem NewsItem = (DataListItem)myItem;
                CheckBox b = (CheckBox)NewsItem.FindControl("CheckItem");
                b.Checked = true;//checkBox处于选中状态，值为true
            }
            SelectAll.Text = "取消全选";
        }
        else
        {
            foreach (DataListItem myItem in ProList.Items)
            {
                DataListItem NewsItem = (DataListItem)myItem;
                CheckBox b = (CheckBox)NewsItem.FindControl("CheckItem");
                b.Checked = false;//CheckBox处于未选中状态，值为false
            }
            SelectAll.Text = "全选";
        }
    }
    #endregion

    #region//通过编号返回名称
    protected void ProList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView dic = (DataRowView)e.Item.DataItem;
            Label RootLogName = (Label)e.Item.FindControl("RootLogName");

            int intRootLogName = Convert.ToInt32(dic["id"]);

            // The row id, the column "name" and the table "product" are passed to GP.GetMember,
            // and the result is shown in RootLogName.
            string strRootLogName = GP.GetMember("id=" + intRootLogName + "", "name", "product");

            RootLogName.Text = strRootLogName;
        }
    }
    #endregion

    #region//删除操作
    protected void SelectDelete_Click(object sender, EventArgs e)
    {
        foreach (DataListItem myItem in ProList.Items)
        {
            DataListItem NewsItem = (DataListItem)myItem;
            CheckBox ck = (CheckBox)NewsItem.FindControl("CheckItem");
            Label LogID = (Label)(NewsItem.FindControl("LblID"));
            // The product id comes from the LblID label in each item template; non-numeric text
            // there makes Convert throw.
            int CateID = Convert.ToInt32(LogID.Text);

            if (ck.Checked == true)
            {
                // Both file paths are read before Delete, because once the row is gone they can no
                // longer be looked up.
                string PathOld = GP.GetMember("id=" + CateID + "", "photo", "product");
                string PathOld1 = GP.GetMember("id=" + CateID + "", "pic", "product");

                CaiPinBll.Delete(CateID);

                // Each file is deleted only if its mapped path exists, so a missing image does not
                // stop the loop.
                if (File.Exists(Server.MapPath(PathOld)))
                {
                    File.Delete((Server.MapPath(PathOld)));
                }
                if (File.Exists(Server.MapPath(PathOld1)))
                {
                    File.Delete((Server.MapPath(PathOld1)));
                }
            }
        }
        // The rebind uses the field's initial filter rather than the Session filter.
        ProListBind(SqlStrWhere);
        Alert.AlertRedirect("您已成功删除灯具信息！", this.Page);
    }
    #endregion

    #region//整体删除操作
    protected void DeleteAll_Click(object sender, EventArgs e)
    {
        // Only the items on the current page of ProList are deleted, whether or not they are
        // checked.
        foreach (DataListItem myItem in ProList.Items)
        {
            DataListItem NewsItem = (DataListItem)myItem;
            Label LogID = (Label)(NewsItem.FindControl("LblID"));
            int CateID = Convert.ToInt32(LogID.Text);

            string PathOld = GP.GetMember("id=" + CateID + "", "photo", "product");
            string PathOld1 = GP.GetMember("id=" + CateID + "", "pic", "product");

            CaiPinBll.Delete(CateID);

            if (File.Exists(Server.MapPath(PathOld)))
            {
                File.Delete((Server.MapPath(PathOld)));
            }
            if (File.Exists(Server.MapPath(PathOld1)))
            {
                File.Delete((Server.MapPath(PathOld1)));
            }

        }
        ProListBind(SqlStrWhere);
        Alert.AlertRedirect("您已成功删除灯具信息！", this.Page);
    }
    #endregion


    protected void query_Click(object sender, EventArgs e)
    {
        PageCount.Text = "1";

        // Single quotes are doubled so the key can sit inside a quoted SQL literal.
        string namekey = this.namekey.Text.ToString().Trim().Replace("'", "''");

        if (Fuzzy.Checked == true)//模糊查询
        {
            // Fuzzy search wraps the key in % for LIKE; both branches also require isfb=0.
            SqlStrWhere = "authenticate=2 and name like '%" + namekey + "%' and isfb=0";
        }
        else//完全匹配查询
        {
            SqlStrWhere = "authenticate=2 and name  = '" + namekey + "' and isfb=0";
        }

        // The filter is stored in Session so that later page changes keep this search.
        Session["SqlStrWhere"] = SqlStrWhere;
        ProListBind(SqlStrWhere);
    }
}
