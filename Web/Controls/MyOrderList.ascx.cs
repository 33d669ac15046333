/*
 * Lists the logged-in shopper's orders with paging and a search box, showing each order's product
 * name, user name and status link. Page_Load sends visitors who are not logged in to Login.aspx
 * and otherwise builds a username filter. The filter is kept in Session["MyOrderWhere"], so
 * Pager_PageChanged and search_But_OnClick bind with the same condition. OrderList_ItemDataBound
 * looks up the product title and user name for each row and sets the status text and link from
 * sta.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;

public partial class Controls_MyOrderList : System.Web.UI.UserControl
{
    PririVel.orderdetail bll = new PririVel.orderdetail();
    public string SqlWhere = "";
    PririVel.GetPublic Tool = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Tool.VerifyUserLogin())
        {
            // Single quotes in the user name are doubled before it goes inside the quoted SQL
            // literal.
            SqlWhere = " username='" + SessionOprate.SessionOprate.Shop.username.ToString().Replace("'", "''") + "' ";
        }
        else
        {
            Session["ReturnUrl"] = Request.RawUrl;
            Response.Redirect("Login.aspx");
            Response.End();
        }
        if (!IsPostBack)
        {
            // Stored only on first load; a search overwrites it, and paging reads it back, so
            // filtered results stay filtered across pages.
            Session["MyOrderWhere"] = SqlWhere;
            OrderListBind(SqlWhere);
        }
    }
    public void OrderListBind(string SqlWhere)
    {
        DataSet ds2 = new DataSet();
        ds2 = bll.GetList(SqlWhere, " id desc");
        Pager.RecordCount = ds2.Tables[0].Rows.Count;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = ds2.Tables[0].DefaultView;
        pds.AllowPaging = true;
        // The pager counts pages from 1 and PagedDataSource counts from 0.
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;
        OrderList.DataSource = pds;
        OrderList.DataBind();
    }
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        OrderListBind(Convert.ToString(Session["MyOrderWhere"]));
    }
    protected void OrderList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lblid = (Label)e.Item.FindControl("id");
            DataRowView row = (DataRowView)e.Item.DataItem;
            Label unm = (Label)e.Item.FindControl("Label1");
            int ptype = System.Convert.ToInt32(row["ptype"]);//产品id
            // An empty title lookup, as when the product row no longer exists, shows the
            // deleted-product text instead.
            string ProductName = Tool.GetMember("select ptitle from product where id=" + ptype, "ptitle", null);
            if (ProductName == "")
            {
                unm.Text = "该产品已删除";
            }
            else
            {
                unm.Text = ProductName;
            }
            Label tnum = (Label)e.Item.FindControl("num");
            // The name comes from the orders row whose id is this row's detailid. An empty result
            // shows the not-logged-in text, and longer names are cut to six characters.
            string UserName = Tool.GetMember("select username from orders where id=" + row["detailid"], "username", null);
            if (UserName == "")
            {
                tnum.Text = "未登录用户";
            }
            else
            {
                tnum.Text = UserName.ToString().Length > 6 ? UserName.ToString().Substring(0, 6) : UserName.ToString();
            }

            Label ustatus = (Label)e.Item.FindControl("sta");
            HyperLink muid = (HyperLink)e.Item.FindControl("HyperLink2");
            // Status 0 keeps the link disabled, while 2 through 6 enable it and point to a page
            // for that stage, with 3 and above shown in red. Any other value, such as 1, leaves
            // the label and link as the markup set them.
            switch (System.Convert.ToInt32(row["sta"]))
            {
                case 0:
                    {
                        ustatus.Text = "未付款";
                        muid.NavigateUrl = "/modules/product/s/o.aspx?mo=" + lblid.Text.Trim();
                        muid.Enabled = false;
                        break;
                    }
                case 2:
                    {
                        ustatus.Text = "确认订单信息";
                        muid.Enabled = true;
                        muid.NavigateUrl = "/modules/product/s/o.aspx?mo=" + lblid.Text.Trim();
                        break;
                    }
                case 3:
                    {
                        ustatus.Text = "已发货";
                        ustatus.Style.Add("color", "red");
                        muid.Enabled = true;
                        muid.NavigateUrl = "/modules/product/s/sentorder.aspx?mo=" + lblid.Text.Trim();
                        break;
                    }
                case 4:
                    {
                        ustatus.Text = "已签收";
                        ustatus.Style.Add("color", "red");
                        muid.Enabled = true;
                        muid.NavigateUrl = "/modules/product/s/signorder.aspx?mo=" + lblid.Text.Trim();
                        break;
                    }
                case 5:
                    {
                        ustatus.Text = "买家已确认收货";
                        ustatus.Style.Add("color", "red");
                        muid.Enabled = true;
                        muid.NavigateUrl = "/modules/product/s/receiveorder.aspx?mo=" + lblid.Text.Trim();
                        break;
                    }
                case 6:
                    {
                        ustatus.Text = "已完成";
                        ustatus.Style.Add("color", "red");
                        muid.Enabled = true;
                        muid.NavigateUrl = "/modules/product/s/completeorder.aspx?mo=" + lblid.Text.Trim();
                        break;
                    }
            }
        }
    }
    protected void search_But_OnClick(object sender, EventArgs e)
    {
        string key = text_Search.Text.Trim();
        string userName = SessionOprate.SessionOprate.Shop.username.ToString().Replace("'", "''");
        // An empty key lists all of the shopper's orders. Otherwise only orders whose tousername
        // contains the key are listed, with quotes doubled, through an id subquery on orders.
        if (key == string.Empty)
            SqlWhere = " username='" + userName + "' ";
        else
            SqlWhere = " id in (select id from orders where username='" + userName + "' and tousername like '%" + key.Replace("'", "''") + "%') ";
        Session["MyOrderWhere"] = SqlWhere;
        OrderListBind(SqlWhere);
    }
}
