/*
 * Admin page that lists stored email records with paging, lets the user tick rows (all at once
 * through a toggle button), deletes the ticked rows, and filters the list by keyword. Nothing is
 * bound until the login check passes. ProListBind is the single path that reads and displays data,
 * and every handler ends by calling it. A search saves its WHERE clause in Session["sqlstr"] so
 * that the list rebuilt after a delete keeps the same filter.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using PririVel;

public partial class Admin_Catalogue_EmailList : System.Web.UI.Page
{
    public string SqlStrWhere = "";
    email email = new email();
    PririVel.GetPublic hbpublic = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        //=====判断是否登陆===========
        if (!hbpublic.VerifyLogin())
        {
            Alert.AlertMsg("您还没有登陆或已退出,请先登陆", "/Admin/Login.aspx");
        }
        else
        {
            if (!IsPostBack)
            {
                ProListBind(SqlStrWhere);
            }
        }
    }

    public void ProListBind(string SqlWhere)
    {
        //数据库数据绑定
        DataSet ds = new DataSet();
        ds = email.GetList(SqlWhere);
        // The pager gets the full row count, and the PagedDataSource shows one slice of it. The
        // pager's index starts at 1 and the data source's at 0: pager page 3 with PageSize 10
        // gives index 2, which shows rows 20–29.
        Pager.RecordCount = ds.Tables[0].Rows.Count;
        PagedDataSource pdsc = new PagedDataSource();
        pdsc.DataSource = ds.Tables[0].DefaultView;
        pdsc.AllowPaging = true;
        pdsc.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pdsc.PageSize = Pager.PageSize;
        EmailList.DataSource = pdsc;
        // Setting "id" as the key lets DeletePro_Click read each row's id through
        // DataKeys[li.ItemIndex].
        EmailList.DataKeyField = "id";
        EmailList.DataBind();
        // Every rebind resets the toggle, so the next click selects all rows again.
        SelectAll.Text = "全选";
    }

    protected void SelectAll_Click(object sender, EventArgs e)
    {
        // The button's own text records the toggle state, so this literal must match the texts set
        // in this method and in ProListBind.
        if (SelectAll.Text == "全选")
        {
            //循环所有的记录行
            foreach (DataListItem li in EmailList.Items)
            {
                //寻找CheckBox_Account控件
                CheckBox chkSel = (CheckBox)li.FindControl("CheckBox_Account");
                chkSel.Checked = true; //设为选中
            }
            SelectAll.Text = "反选";
        }
        else
        {
            //循环所有的记录行
            foreach (DataListItem li in EmailList.Items)
            {
                //寻找CheckBox_Account控件
                CheckBox chkSel = (CheckBox)li.FindControl("CheckBox_Account");
                chkSel.Checked = false; //设为未选中
            }
            SelectAll.Text = "全选";
        }
    }

    //===============================批量删除==============================
    protected void DeletePro_Click(object sender, EventArgs e)
    {
        //遍历DataList里的项目
        foreach (DataListItem li in EmailList.Items)
        {
            //找到每一项里的checkbox
            CheckBox chk = (CheckBox)li.FindControl("CheckBox_Account");
            // The cast needs the id column to hold int values, and it runs for every row, ticked
            // or not.
            int id = (int)(this.EmailList.DataKeys[li.ItemIndex]);
            if (chk.Checked)
            {
                //从数据库删除数据
                email.Delete(id);
            }
        }
        // A missing or blank stored clause leaves the list unfiltered.
        if (Session["sqlstr"] != null && Session["sqlstr"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["sqlstr"].ToString().Trim();
        }
        ProListBind(SqlStrWhere);
        Alert.AlertRedirect("邮件列表删除成功!", this.Page);
    }

    //===============================查询==============================
    protected void query_Click(object sender, EventArgs e)
    {
        PageCount.Text = "";
        // Each single quote in the keyword is doubled before it goes into the LIKE pattern, so
        // O'Neil becomes O''Neil.
        string key = selectkey.Text;
        //================选择类别查询========================================
        SqlStrWhere = "並sname like '%" + key.Replace("'", "''") + "%'";
        //===================保存关键词SQL语句=================
        Session["sqlstr"] = SqlStrWhere;
        ProListBind(SqlStrWhere);
    }

    protected void Pager_PageChanged(object sender, EventArgs e)
    {

        ProListBind(SqlStrWhere);
    }
}
