/*
 * Shows the line items of one order for one member, both named in the query string. Page_Load
 * checks the login and that OrderNo and username are both present. On the first request
 * PurchaseBind loads the matching orderdetail rows and fills the header labels.
 * Purchase_ItemDataBound then fills each row's product name and price from the Products table.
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

public class Admin_Orders_Purchase_Order : System.Web.UI.Page
{
    protected Label Goods;
    protected Label OrderGood;
    protected Label User;
    protected Label DataTime;
    protected DataList Purchase;
    protected HtmlForm form1;

    public string OrderGoods = "", username = "";
    PririVel.GetPublic bll = new GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!bll.VerifyLogin())
        {
            Alert.AlertMsg("你没有登录，请重新登陆！", "/Admin/Login.aspx");
        }
        else
        {
            OrderGoods = Request.QueryString["OrderNo"];////retrun_order.aspx  传值
            username = Request.QueryString["username"];
            // Both values are required; a missing or empty one shows the not-found alert pointing
            // back to Order_List.aspx.
            if (OrderGoods == "" || OrderGoods == null || username == "" || username == null)
            {
                Alert.AlertMsg("没有收索到该订单", "Order_List.aspx");
            }
            else
                if (!IsPostBack)
                {
                    PurchaseBind();
                }
        }
    }

    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }

    ////绑定方法
    public void PurchaseBind()
    {
        DataSet ds = new DataSet();
        ////sql语句 Order_List  传值
        ds = bll.GetList("select * from orderdetail where OrderNo='" + SqlText(OrderGoods) + "' and username='" + SqlText(username) + "'");
        if (ds.Tables[0].Rows.Count > 0)
        {
            Purchase.DataSource = ds.Tables[0].DefaultView;
            Purchase.DataKeyField = "id";
            Purchase.DataBind();
        }
        else
        {
            Alert.AlertMsg("没有收索到该订单", "Order_List.aspx");
        }

        OrderGood.Text = HttpUtility.HtmlEncode(OrderGoods);
        Goods.Text = HttpUtility.HtmlEncode(OrderGoods);
        User.Text = HttpUtility.HtmlEncode(username);

        // The time shown is the server's current time when the page is built, not a stored order
        // time.
        DataTime.Text = Convert.ToString(DateTime.Now);
    }

    //////////绑定控件
    protected void Purchase_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            Label goods = ((Label)e.Item.FindControl("goods"));

            // The issue column holds the product id used for both Products lookups.
            int productId = Convert.ToInt32(rowv["issue"]);
            string strgoods = bll.GetMember("select Products_Name from Products where id=" + productId, "Products_Name", "");
            goods.Text = strgoods;


            Label sellmoney = ((Label)e.Item.FindControl("sellmoney"));
            int union_Price = Convert.ToInt32(rowv["Union_Price"]);
            // The displayed price is the product's current Union_Price from Products, not the
            // value stored on the detail row.
            string strunion_Price = bll.GetMember("select * from Products where id=" + productId, "Union_Price", "");
            sellmoney.Text = strunion_Price;
        }
    }
}
