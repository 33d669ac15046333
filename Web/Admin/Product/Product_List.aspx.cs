/*
 * Runs the admin product list page. Products are shown in a paged DataList, and a logged-in user
 * can search them, tick rows, flip flag columns, move rows to another category and sort, or delete
 * rows along with their image files. The current filter is a SQL WHERE fragment kept in
 * Session["selectm"]. query_Click writes it, and every bulk action, page change and page-size
 * change reads it back and rebinds through ProListBind. Page_Load sets that session value to an
 * empty string on the first request, and the later handlers need it to be there, because calling
 * ToString on a missing session entry throws.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;

using DallaVo;
using PririVel;
using System.IO;

using Wuqi.Webdiyer;


public partial class Admin_Product_Product_List : System.Web.UI.Page
{
    private product productBll = new product();//产品表
    private category categoryBll = new category();//产品分类表
    GetPublic GPB = new GetPublic();
    private sorts sortsBll = new sorts();
    /// <summary>
    /// Filter passed to productBll.GetList, where an empty string means no filter. A new page
    /// object is built for each request, so this starts empty every time and the handlers reload it
    /// from the session.
    /// </summary>
    public string SqlStrWhere = "";

    protected void Page_Load(object sender, EventArgs e)
    {

        GetPublic gp = new GetPublic();
        // When the login check fails, only the alert runs and nothing is bound.
        if (!gp.VerifyLogin())
        {
            Alert.AlertMsg("请先登陆!", "/");
        }
        else
        {
            if (!IsPostBack)
            {
                // Sets the precondition for every later Session["selectm"].ToString() call: an
                // empty filter that means all products.
                Session["selectm"] = "";
                ProListBind(SqlStrWhere);
                CategoryBind();
                CategoryidBind();
            }
        }
    }

    /// <summary>
    /// 产品绑定列表产品类别的显示
    /// </summary>
    public void ProListBind(string SqlWhere)
    {
        DataSet ds = new DataSet();
        // Sort order puts products flagged ishome first, then ishome2, then istuijian, and the
        // newest createtimed comes first within each group.
        ds = productBll.GetList("*", SqlWhere, "ishome desc,ishome2 desc,istuijian desc,createtimed desc");
        PagedDataSource objPds1 = new PagedDataSource();    //使用PagedDataSource类实现计算多个页的分页
        objPds1.DataSource = ds.Tables[0].DefaultView;      //设置绑定DataTable型的变量dt
        objPds1.AllowPaging = true;                         //允许分页
        // The page size comes from the pageList dropdown, and int.Parse throws if its value is not
        // an integer. The same number goes to both the data source and the pager so their page
        // counts agree.
        int wt = int.Parse(pageList.SelectedValue.ToString());      //绑定下拉列表框的值
        objPds1.PageSize = wt;                                  //绑定objPds1
        Pager.PageSize = wt;                                //绑定pagedControl
        // RecordCount is the row count of the whole result. Every matching row is fetched, and
        // PagedDataSource cuts out the visible page in memory.
        Pager.RecordCount = ds.Tables[0].Rows.Count;           //绑定pagedControl,这样可以正确显示页数
        // Example: the pager is on page 3 with page size 10, so CurrentPageIndex is 2 and rows 20
        // to 29 are shown.
        objPds1.CurrentPageIndex = Pager.CurrentPageIndex - 1;      //pagedControl返回的页索引比datagrid对象的大1
        ProList.DataSource = objPds1;                       //dt设置绑定到datalist中
        ProList.DataBind();                                 //datalist控件绑定到objPds1 
        // A rebind creates fresh unchecked boxes, so the select-all button goes back to its first
        // label to match.
        SelectAll.Text = "全选";

    }

    /// <summary>
    /// 全选按钮
    /// </summary>
    protected void SelectAll_Click(object sender, EventArgs e)
    {
        // The button's own text holds the toggle state. While it reads "全选", a click checks every
        // row on the current page and the text becomes "取消"; the next click unchecks them all and
        // restores "全选".
        if (SelectAll.Text == "全选")
        {
            foreach (System.Web.UI.WebControls.DataListItem dr in ProList.Items)
            {
                CheckBox ck = (CheckBox)dr.FindControl("Check");
                ck.Checked = true;
            }
            SelectAll.Text = "取消";
        }
        else
        {
            foreach (System.Web.UI.WebControls.DataListItem dr in ProList.Items)
            {
                CheckBox ck = (CheckBox)dr.FindControl("Check");
                ck.Checked = false;
            }
            SelectAll.Text = "全选";
        }
    }


    /// <summary>
    /// 状态
    /// </summary>
    protected void ProList_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items have no DataItem, so only data rows are handled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lblIshome = (Label)e.Item.FindControl("lblIshome");
            DataRowView drv = (DataRowView)e.Item.DataItem;
            // A value of 1 shows "是", and any other number shows "否". The same rule is used for
            // each flag column below.
            int ishome = Convert.ToInt32(drv["ishome"]);
            string zwdd = ishome == 1 ? "是" : "否";
            lblIshome.Text = zwdd;


            Label lblIshome2 = (Label)e.Item.FindControl("lblIshome2");
            int ishome2 = Convert.ToInt32(drv["ishome2"]);
            string zwdd2 = ishome2 == 1 ? "是" : "否";
            lblIshome2.Text = zwdd2;
            //推荐
            Label istuijian = (Label)e.Item.FindControl("istuijian");
            int istuijians = Convert.ToInt32(drv["istuijian"]);
            string zwddstuijian = istuijians == 1 ? "是" : "否";
            istuijian.Text = zwddstuijian;
            //橱窗
            Label IsChuang = (Label)e.Item.FindControl("IsChuang");
            int IsChuangs = Convert.ToInt32(drv["IsChuang"]);
            string zwddIsChuang = IsChuangs == 1 ? "是" : "否";
            IsChuang.Text = zwddIsChuang;
            //发布
            Label Isflag = (Label)e.Item.FindControl("Isflag");
            int Isflags = Convert.ToInt32(drv["Isflag"]);
            string zwddIsflag = Isflags == 1 ? "是" : "否";
            Isflag.Text = zwddIsflag;
            //显示等级
            Label Newsyear = (Label)e.Item.FindControl("Newsyear");
            int Newsyears = Convert.ToInt32(drv["Newsyear"]);
            // Shows the Title of the sorts row whose id equals this product's Newsyear value. This
            // means one lookup runs for each displayed row.
            string Newsyearv = GPB.GetMember("select Title from sorts where id=" + Newsyears, "Title", "sorts");
            Newsyear.Text = Newsyearv;

        }
    }

    /// <summary>
    /// 下拉框产品类别绑定
    /// </summary>
    public void CategoryBind()
    {
        DataSet ds = new DataSet();
        // Fills the category dropdown used for moving products, with cname1 as the text and id as
        // the value.
        ds = categoryBll.GetList("");
        category.DataTextField = "cname1";
        category.DataValueField = "id";
        category.DataSource = ds.Tables[0].DefaultView;
        category.DataBind();
    }

    /// <summary>
    /// 产品搜索类别绑定
    /// </summary>
    public void CategoryidBind()
    {
        DataSet ds = new DataSet();
        ds = categoryBll.GetList("");
        Categoryid.DataTextField = "cname1";
        Categoryid.DataValueField = "id";
        Categoryid.DataSource = ds.Tables[0].DefaultView;
        Categoryid.DataBind();
        // Inserted after DataBind so the rebinding does not remove it. Its value "0" tells
        // query_Click to add no category condition.
        Categoryid.Items.Insert(0, new ListItem("搜索全部", "0"));
    }

    /// <summary>
    /// 首页新品显示
    /// </summary>
    protected void NewPro_Click(object sender, EventArgs e)
    {
        // Toggles Newsyear on each checked row. The current value is read first, then set to null
        // if it was 1 and to 1 otherwise; for example, a 1 becomes null and a null or 0 becomes 1.
        int Newsyear = 0;//默认值是0
        foreach (System.Web.UI.WebControls.DataListItem dr in ProList.Items)
        {
            CheckBox ck = (CheckBox)dr.FindControl("Check");
            Label LabelID = (Label)dr.FindControl("LabelID");
            // The ID is parsed before the checked test, so every row's LabelID must hold an
            // integer, even on rows that are not ticked.
            int ID = Convert.ToInt32(LabelID.Text);
            if (ck.Checked)
            {
                Newsyear = Convert.ToInt32(GPB.GetMember("select Newsyear from product where id=" + ID, "Newsyear", "product"));
                if (Newsyear == 1)
                {
                    productBll.Execute("update product set Newsyear=null where id=" + ID);
                }
                else
                {
                    productBll.Execute("update product set Newsyear=1 where id=" + ID);
                }
            }
        }
        // Restores the last search so the rebuilt list shows the same filtered rows. An empty
        // session value leaves SqlStrWhere empty, which lists everything.
        if (Session["selectm"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["selectm"].ToString().Trim();
        }
        ProListBind(SqlStrWhere);
    }
    /// <summary>
    /// 推荐产品
    /// </summary>
    protected void indextj_Click(object sender, EventArgs e)
    {
        // Same read-then-toggle pattern as NewPro_Click, applied to the ishome column.
        int ishome = 0;//默认值是0
        foreach (System.Web.UI.WebControls.DataListItem dr in ProList.Items)
        {
            CheckBox ck = (CheckBox)dr.FindControl("Check");
            Label LabelID = (Label)dr.FindControl("LabelID");
            int ID = Convert.ToInt32(LabelID.Text);
            if (ck.Checked)
            {
                ishome = Convert.ToInt32(GPB.GetMember("select ishome from product where id=" + ID, "ishome", "product"));
                if (ishome == 1)
                {
                    productBll.Execute("update product set ishome=null where id=" + ID);
                }
                else
                {
                    productBll.Execute("update product set ishome=1 where id=" + ID);
                }
            }
        }
        if (Session["selectm"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["selectm"].ToString().Trim();
        }
        ProListBind(SqlStrWhere);
    }

    protected void iscx_Click(object sender, EventArgs e)
    {
        // Same toggle pattern, applied to IsChuang.
        int IsChuang = 0;//默认值是0
        foreach (System.Web.UI.WebControls.DataListItem dr in ProList.Items)
        {
            CheckBox ck = (CheckBox)dr.FindControl("Check");
            Label LabelID = (Label)dr.FindControl("LabelID");
            int ID = Convert.ToInt32(LabelID.Text);
            if (ck.Checked)
            {
                IsChuang = Convert.ToInt32(GPB.GetMember("select IsChuang from product where id=" + ID, "IsChuang", "product"));
                if (IsChuang == 1)
                {
                    productBll.Execute("update product set IsChuang=null where id=" + ID);
                }
                else
                {
                    productBll.Execute("update product set IsChuang=1 where id=" + ID);
                }
            }
        }
        if (Session["selectm"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["selectm"].ToString().Trim();
        }
        ProListBind(SqlStrWhere);
    }

    protected void istj_Click(object sender, EventArgs e)
    {
        // Same toggle pattern, applied to istuijian.
        int istuijian = 0;//默认值是0
        foreach (System.Web.UI.WebControls.DataListItem dr in ProList.Items)
        {
            CheckBox ck = (CheckBox)dr.FindControl("Check");
            Label LabelID = (Label)dr.FindControl("LabelID");
            int ID = Convert.ToInt32(LabelID.Text);
            if (ck.Checked)
            {
                istuijian = Convert.ToInt32(GPB.GetMember("select istuijian from product where id=" + ID, "istuijian", "product"));
                if (istuijian == 1)
                {
                    productBll.Execute("update product set istuijian = null where id=" + ID);
                }
                else
                {
                    productBll.Execute("update product set istuijian = 1 where id=" + ID);
                }
            }
        }
        if (Session["selectm"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["selectm"].ToString().Trim();
        }
        ProListBind(SqlStrWhere);
    }

    protected void isfb_Click(object sender, EventArgs e)
    {
        // Same toggle pattern, applied to Isflag.
        int isflag = 0;//默认值是0
        foreach (System.Web.UI.WebControls.DataListItem dr in ProList.Items)
        {
            CheckBox ck = (CheckBox)dr.FindControl("Check");
            Label LabelID = (Label)dr.FindControl("LabelID");
            int ID = Convert.ToInt32(LabelID.Text);
            if (ck.Checked)
            {
                isflag = Convert.ToInt32(GPB.GetMember("select Isflag from product where id=" + ID, "Isflag", "product"));
                if (isflag == 1)
                {
                    productBll.Execute("update product set Isflag=null where id=" + ID);
                }
                else
                {
                    productBll.Execute("update product set Isflag=1 where id=" + ID);
                }
            }
        }
        if (Session["selectm"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["selectm"].ToString().Trim();
        }
        ProListBind(SqlStrWhere);
    }

    /// <summary>
    /// 删除产品
    /// </summary>
    protected void DeletePro_Click(object sender, EventArgs e)
    {
        foreach (System.Web.UI.WebControls.DataListItem dr in ProList.Items)
        {
            CheckBox ck = (CheckBox)dr.FindControl("Check");
            Label LabelID = (Label)dr.FindControl("LabelID");
            int ID = Convert.ToInt32(LabelID.Text);
            if (ck.Checked)
            {
                // Both file paths are read before productBll.Delete runs, while the product row
                // still exists to look them up.
                string Img = GPB.GetMember("select Img from product where id=" + ID, "Img", "product");//查询产品中列表第一张的图片

                string ImgCode = GPB.GetMember("select ImgCode from product where id=" + ID, "ImgCode", "product");//二维码图片
                productBll.Delete(ID);
                // Server.MapPath turns the stored virtual path into a disk path. Each file is
                // deleted only if it exists, so a missing image does not stop the loop.
                if (System.IO.File.Exists(Server.MapPath(Img)))
                {
                    System.IO.File.Delete(Server.MapPath(Img));//删除上传的图片
                }
                if (System.IO.File.Exists(Server.MapPath(ImgCode)))
                {
                    System.IO.File.Delete(Server.MapPath(ImgCode));//删除上传的二维码图片
                }
            }
        }
        if (Session["selectm"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["selectm"].ToString().Trim();
        }
        ProListBind(SqlStrWhere);
        // The list is rebound first, and then the alert helper sends the browser back to
        // product/product_list.aspx.
        Alert.AlertRedirect("product/product_list.aspx", this.Page);
    }

    protected void category_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clears the sorts dropdown so it holds only the sorts whose Sid equals the chosen
        // category id, ordered by Xid and then ID, newest first.
        sorts.Items.Clear();
        int Category = Convert.ToInt32(category.SelectedValue);
        string Sqlmtc = "select * from sorts where Sid=" + Category + "";
        DataSet ds = new DataSet();
        ds = sortsBll.GetList(Sqlmtc, "Xid desc,ID desc");
        sorts.DataTextField = "Title";
        sorts.DataValueField = "ID";
        sorts.DataSource = ds.Tables[0].DefaultView;
        sorts.DataBind();
        // Sets the hidden field Dis to "show"; UpdateCat_Click sets it back to "hide".
        Dis.Value = "show";

    }
    /// <summary>
    /// 分类转移
    /// </summary>
    protected void UpdateCat_Click(object sender, EventArgs e)
    {
        // Both dropdowns must have a selection. If sorts is empty, its SelectedValue is an empty
        // string and Convert.ToInt32 throws, so category_SelectedIndexChanged has to fill it
        // first.
        int Category = Convert.ToInt32(category.SelectedValue);
        int xtitle = Convert.ToInt32(sorts.SelectedValue);
        foreach (System.Web.UI.WebControls.DataListItem dr in ProList.Items)
        {
            CheckBox ck = (CheckBox)dr.FindControl("Check");
            Label LabelID = (Label)dr.FindControl("LabelID");
            int ID = Convert.ToInt32(LabelID.Text);
            if (ck.Checked)
            {
                // Each checked product gets both the new category and the new xtitle in one
                // update.
                productBll.Execute("update product set category=" + Category + ",xtitle=" + xtitle + " where id=" + ID);
            }
        }

        if (Session["selectm"].ToString().Trim() != "")
        {
            SqlStrWhere = Session["selectm"].ToString().Trim();
        }
        ProListBind(SqlStrWhere);
        Dis.Value = "hide";

    }

    /// <summary>
    /// 查询产品
    /// </summary> 
    protected void query_Click(object sender, EventArgs e)
    {
        PageCount.Text = "10";
        string selectmName = selectm.SelectedValue;
        int doctitle = Convert.ToInt32(Categoryid.SelectedValue);
        string selectmSelectkey = "";
        //搜索分类	
        if (doctitle == 0)
        {
            selectmSelectkey = "";
        }
        else
        {
            selectmSelectkey = doctitle.ToString();
        }

        string Keywords = selectkey.Text;
        // Doubles backslashes and single quotes before the keyword goes inside the quoted LIKE
        // literal. For example, O'Neil becomes O''Neil.
        Keywords = Keywords.Replace("\\", "\\\\").Replace("'", "''");
        // Chooses the column from the selectm dropdown text. If the text matches no case,
        // SqlStrWhere stays empty and the search lists all products.
        switch (selectmName)
        {
            //产品
            case "标题":

                if (selectmSelectkey != "")
                {
                    SqlStrWhere = "Title like " + "'%" + Keywords + "%'" + " and category=" + doctitle + "";
                }
                else
                {
                    SqlStrWhere = "Title like" + "'%" + Keywords + "%'";
                }
                break;
            case "编号":
                if (selectmSelectkey != "")
                {
                    SqlStrWhere = "Source like " + "'%" + Keywords + "%'" + " and category=" + doctitle + "";
                }
                else
                {
                    SqlStrWhere = "Source like " + "'%" + Keywords + "%'";
                }
                break;
            // ID is matched as text, so the keyword 12 matches IDs 12, 112 and 120.
            case "ID":
                if (selectmSelectkey != "")
                {
                    SqlStrWhere = "ID like " + "'%" + Keywords + "%'" + " and category=" + doctitle + "";
                }
                else
                {
                    SqlStrWhere = "ID like " + "'%" + Keywords + "%'";
                }
                break;
            // createtimed is also matched as text, so any part of the stored date string can be
            // searched.
            case "时间":
                if (selectmSelectkey != "")
                {
                    SqlStrWhere = @"createtimed like " + "'%" + Keywords + "%'" + " and category=" + doctitle + "";
                }
                else
                {
                    SqlStrWhere = @"createtimed like " + "'%" + Keywords + "%'";
                }
                break;
            // The last two cases ignore the keyword and filter only on a non-zero flag, plus the
            // category when one is chosen.
            case "推荐产品":

                if (selectmSelectkey != "")
                {
                    SqlStrWhere = "istuijian!=0 and category=" + doctitle + " ";
                }
                else
                {
                    SqlStrWhere = "istuijian!=0 ";
                }
                break;
            case "橱窗产品":

                if (selectmSelectkey != "")
                {
                    SqlStrWhere = "IsChuang!=0 and category=" + doctitle + " ";
                }
                else
                {
                    SqlStrWhere = "IsChuang!=0 ";
                }
                break;
        }
        // Saved so that paging, page-size changes and the bulk actions reuse this filter on later
        // postbacks.
        Session["selectm"] = SqlStrWhere;
        ProListBind(SqlStrWhere);
    }
    /// <summary>
    /// 分页数据
    /// </summary>
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        // The pager has already moved to the new page, so rebinding with the stored filter shows
        // that page of the same result.
        ProListBind(Session["selectm"].ToString());
    }
    /// <summary>
    /// 下拉框选择每页显示数量
    /// </summary>
    protected void pageList_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebinds with the stored filter, so the new page size from pageList applies to the same
        // search result.
        ProListBind(Session["selectm"].ToString());
    }
}
