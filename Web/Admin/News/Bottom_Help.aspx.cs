/*
 * Lists help articles in a paged DataList where an administrator can check rows, check or clear
 * them all at once, and delete the checked ones. Page_Load turns away users who fail the login
 * check. On first load it clears Session["Search"] and binds the list, and paging and deletion
 * rebind through ProListBind. The SelectAll button's caption holds the toggle state, and
 * ProListBind resets it whenever rows are rebound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_News_Bottom_Help : System.Web.UI.Page
{
    PririVel.helparticle bll = new PririVel.helparticle();
    public string SqlStrWhere = "";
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
            //将session值进行初始化
            Session["Search"] = "";
            ProListBind(SqlStrWhere);
        }
    }

    public void ProListBind(string SqlWhere)
    {
        DataSet ds = new DataSet();
        ds = bll.GetList("", "");

        // The pager gets the full row count so it can work out the page total; all rows are
        // fetched and PagedDataSource keeps only the current page.
        Pager.RecordCount = ds.Tables[0].Rows.Count;//总条数

        PagedDataSource pds = new PagedDataSource();//实例化这个对象用于分页
        pds.DataSource = ds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        // The pager counts pages from 1 and PagedDataSource from 0, so page 3 with size 10 shows
        // rows 20 to 29.
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;

        HelpList.DataSource = pds;//__此处是PagedDataSource对象
        // Rows are keyed by helpid so DeletePro_Click can read each item's id from DataKeys.
        HelpList.DataKeyField = "helpid";
        HelpList.DataBind();

        // Rebound items start unchecked, so the caption returns to the select-all text.
        SelectAll.Text = "全部选择";


    }

    protected void SelectAll_Click(object sender, EventArgs e)
    {
        // The caption, not a field, records whether the next click checks or clears every box.
        if (SelectAll.Text == "全部选择")
        {
            foreach (DataListItem item in HelpList.Items)
            {
                CheckBox check = (CheckBox)item.FindControl("CheckBox1");
                check.Checked = true;
            }
            SelectAll.Text = "取消选择";
        }
        else
        {
            foreach (DataListItem item in HelpList.Items)
            {
                CheckBox check = (CheckBox)item.FindControl("CheckBox1");
                check.Checked = false;
            }
            SelectAll.Text = "全部选择";
        }

    }
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        ProListBind(SqlStrWhere);
    }
    protected void HelpList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items have no bound label, so only data rows are
        // translated.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)//普通文章
        {
            System.Web.UI.WebControls.Label num = (System.Web.UI.WebControls.Label)e.Item.FindControl("num");
            // The label's bound class id is looked up with GetMember for the class name shown.
            num.Text = bllgp.GetMember("classid=" + num.Text.ToString(),"classs","helpclass");
        }
    }
    protected void DeletePro_Click(object sender, EventArgs e)
    {
        foreach (DataListItem item in HelpList.Items)
        {
            CheckBox check = (CheckBox)item.FindControl("CheckBox1");
            // The cast needs helpid to come back as an int, and the key is read for every row
            // whether checked or not.
            int proid = (int)HelpList.DataKeys[item.ItemIndex];
            if (check.Checked)
            {
                bll.Delete(proid);
            }

        }

        // The list is rebound before the alert so the deleted rows no longer show.
        ProListBind(SqlStrWhere);
        Alert.AlertRedirect("删除成功！", this.Page);
    }
}
