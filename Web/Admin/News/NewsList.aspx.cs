/*
 * Lists news articles in a paged DataList with per-row checkboxes, a toggle to check or clear them
 * all, and bulk deletion of the checked rows. Page_Load turns away users who fail the login check
 * and binds on first load; paging and deletion rebind through NewsListBind. While binding, each
 * row's category id is replaced by the category's name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_News_NewsList : System.Web.UI.Page
{
    PririVel.news bll = new PririVel.news();
    PririVel.GetPublic bllgp = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!bllgp.VerifyLogin())
        {
            Alert.AlertMsg("您无权进行此操作！", "/Admin/Login.aspx");
            return;
        }
        if (!IsPostBack)
        {
            NewsListBind();
        }
    }

    public void NewsListBind()
    {
        DataSet ds = new DataSet();
        ds = bll.GetList("","");

        // Setting the total first lets the pager compute its page count; the whole table is loaded
        // and PagedDataSource keeps only the current page.
        Pager.RecordCount = ds.Tables[0].Rows.Count;//总条数

        PagedDataSource pds = new PagedDataSource();//实例化这个对象用于分页
        pds.DataSource = ds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        // The pager is 1-based and PagedDataSource 0-based, so page 2 with size 20 shows rows 20
        // to 39.
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;

        NewsList.DataSource = pds;//__此处是PagedDataSource对象
        NewsList.DataKeyField = "newsid";
        NewsList.DataBind();

        // Freshly bound rows are unchecked, so the toggle caption is reset to match.
        SelectAll.Text = "全部选择";

    }

    protected void SelectAll_Click(object sender, EventArgs e)
    {
        // The caption's text is the only record of toggle state, so the two caption strings here
        // must match those set elsewhere.
        if (SelectAll.Text == "全部选择")
        {
            foreach (DataListItem item in NewsList.Items)
            {
                CheckBox check = (CheckBox)item.FindControl("CheckBox1");
                check.Checked = true;
            }
            SelectAll.Text = "取消选择";
        }
        else
        {
            foreach (DataListItem item in NewsList.Items)
            {
                CheckBox check = (CheckBox)item.FindControl("CheckBox1");
                check.Checked = false;
            }
            SelectAll.Text = "全部选择";
        }
       
    }

    protected void DeletePro_Click(object sender, EventArgs e)
    {
        foreach (DataListItem item in NewsList.Items)
        {
            CheckBox check = (CheckBox)item.FindControl("CheckBox1");
            // DataKeys is indexed by ItemIndex, which lines up with the current page's items; the
            // cast requires newsid to be an int.
            int proid = (int)NewsList.DataKeys[item.ItemIndex];
            if (check.Checked)
            {
                bll.Delete(proid);
            }

        }
        // Rebinding refreshes the list so removed rows are gone before the success alert.
        NewsListBind();
        Alert.AlertRedirect("删除成功!", this.Page);
    }
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        NewsListBind();
    }
    protected void NewsList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)//普通文章
        {
            String temptitle="";
            System.Web.UI.WebControls.Label categoryLabel = (System.Web.UI.WebControls.Label)e.Item.FindControl("type");
            
            // Category 0 is shown with a fixed label; any other is looked up by id for its name, and
            // non-numeric text throws here.
            if (Convert.ToInt32(categoryLabel.Text.ToString())!=0)
            {
                temptitle = bllgp.GetMember("categoryid=" + categoryLabel.Text.ToString(),"category","newclass");
            }
            else
            {
                temptitle = "焦点新闻";
            }
            // After this the label shows a name, not the id, so nothing later can read the id back
            // from it.
            categoryLabel.Text = temptitle;
        }
    }
}
