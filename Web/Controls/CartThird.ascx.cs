/*
 * Shows the final cart page for the logged-in member whose id matches the query-string id. Guests
 * are sent to the login page. Page_Load sets UserName and DetailID, then on first load calls
 * ShowCartBind and CartTwoBInd. ShowCartBind binds the order lines to a DataList, and
 * ShowCart_ItemDataBound fills each line's product name, GUID and member price. CartTwoBInd sums
 * weight and member-price totals over the same orders rows. It then fills the recipient, delivery
 * and payment labels from the first row.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Web.UI.WebControls;
using System.Web.Security;
using SessionOprate;
using PririVel;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data;
using Alerts;
using LanleTec;


public partial class Controls_CartThird : System.Web.UI.UserControl
{
    /// <summary>
    /// g supplies the login check, the query helpers GetList and GetMember, and the member-price
    /// lookup GetVipPrice used by every method here.
    /// </summary>
    GetPublic g = new GetPublic();
    PririVel.orders Order = new PririVel.orders();
    PririVel.grpclass gc = new PririVel.grpclass();
    public string UserName = "";
    /// <summary>
    /// Set only on first load, so it stays empty on postbacks.
    /// </summary>
    public string Address = "";
    public int DetailID = 0;
    LoadTemplate.GetVar gtnew = new LoadTemplate.GetVar();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing id converts to 0, which the check below rejects; a non-numeric id throws a
        // FormatException.
        DetailID = Convert.ToInt32(Request.QueryString["id"]);
        if (g.VerifyUserLogin())
        {
            UserName = SessionOprate.SessionOprate.Shop.username;
            //购物车编号就是会员编号，不是当前会员的购物车不能查看。
            if (DetailID == 0 || DetailID != SessionOprate.SessionOprate.Shop.userid)
            {
                Alert.AlertMsg("地址错误！！", "/Default.aspx");
            }
        }
        else
        {
            // The current URL is kept in Session so the login page can return here; the request
            // ends after the redirect, so guests never reach the binding below.
            Session["rawurl"] = Request.RawUrl;
            Response.Redirect("/Login.aspx");
            Response.End();
        }
        // Binding runs only on the first request; postbacks rely on the DataList's view state
        // instead of querying again.
        if (!IsPostBack)
        {
            Address = gtnew.GetTem();

            ShowCartBind(UserName, DetailID);
            CartTwoBInd(DetailID);
        }
    }

    /// <summary>
    /// 
    /// 显示购物车。
    /// </summary>
    /// <param name="UserName"></param>
    public void
        ShowCartBind(string UserName, int DetailID)
    {
        //显示订单商品信息
        string OrderGoodsInfo = g.GetMember("select OrderRemark from orders where detailID=" + DetailID + "", "username", "username=''");
        DataSet OrderInfo = new DataSet();
        // Each orders row with this DetailID becomes one cart line, keyed by its id column.
        OrderInfo = Order.GetList("DetailID=" + DetailID, "");
        ShowCart.DataSource = OrderInfo.Tables[0].DefaultView;
        //字段
        ShowCart.DataKeyField = "id";
        ShowCart.DataBind();
        OrderGoods.Text = OrderGoodsInfo;

    }
    protected void ShowCart_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items carry no data row, so only item rows are filled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView drview = (DataRowView)e.Item.DataItem;
            DataSet ds = new DataSet();
            // Rows[0] below needs the product to exist; if no product matches proid, binding
            // throws.
            ds = g.GetList("select * from product where detailID=" + drview["proid"]);

            HyperLink ChangUrl = (HyperLink)e.Item.FindControl("GoodUrl");
            ChangUrl.NavigateUrl = "/ShoppingCart.aspx?action=edit&id=" + drview["id"].ToString();

            Label ProductGUID = (Label)e.Item.FindControl("ProductGUID");
            ProductGUID.Text = ds.Tables[0].Rows[0]["UNID"].ToString();

            Label GoodName = (Label)e.Item.FindControl("GoodName");
            GoodName.Text = ds.Tables[0].Rows[0]["title"].ToString();

            Label price = (Label)e.Item.FindControl("Price");
            Label totalprice = (Label)e.Item.FindControl("TotalPrices");
            // The TotalPrices label already holds the line quantity from the template and must
            // parse as an integer. For example, "3" at a member price of 12.5 gives 37.5.
            string nums = totalprice.Text.ToString().Trim();
            //判断产品是否支持会员价。
            float checkvipproce = g.GetVipPrice(Convert.ToInt32(drview["proid"]));
            price.Text = Convert.ToString(checkvipproce);
            totalprice.Text = Convert.ToString(Convert.ToInt32(nums) * checkvipproce);

        }
    }
    /// <summary>
    /// 
    /// 购物车第二部问题。
    /// </summary>
    /// <param name="CartDID"></param>
    public void CartTwoBInd(int DetailID)
    {
        //定义产品总重量变量。
        float weightstotal = 0.0f;
        //定义产品总价格。
        float total = 0.0f;
        // realtotal sums quantity times member price, while total sums quantity times the
        // product's list price.
        float realtotal = 0.0f;
        DataSet ds = new DataSet();
        //验证会员登陆的方式。
        if (g.VerifyUserLogin())
        {
            ds = g.GetList("select*from orders where DetailID=" + DetailID + "");
        }
        //查询发票信息判断是否为会员发票信息，判断目的如果不是当前会员订单不能查看信息/和判断是否为游客订单。
        if (ds == null || ds.Tables[0].Rows.Count > 0)
        {
            foreach (DataRow orderinfo in ds.Tables[0].Rows)
            {
                //根据发票编号查询重量，得到某件商品总重量。
                float weightsinfo = Convert.ToSingle(g.GetMember("select weights from product where detailid=" + orderinfo["proid"], "weights", "detailid=0"));
                // The unit weight is scaled by quantity, so 0.5 with num 4 adds 2.0.
                weightsinfo = weightsinfo * Convert.ToInt32(orderinfo["num"]);
                weightstotal = weightstotal + weightsinfo;

                realtotal = realtotal + Convert.ToInt32(orderinfo["num"]) * g.GetVipPrice(Convert.ToInt32(orderinfo["proid"]));

                total = total + Convert.ToInt32(orderinfo["num"]) * Convert.ToSingle(g.GetMember("select price from product where detailid=" + orderinfo["proid"] + "", "price", "detailid=0"));
            }
            weight.Text = Convert.ToString(weightstotal);

            DataSet dsSunhCart = new DataSet();

            dsSunhCart = g.GetList("select * from orders where DetailID=" + DetailID + "");

            // Contact and delivery details are read from the first orders row only.
            recepit.Text = dsSunhCart.Tables[0].Rows[0]["Receive"].ToString();
            useremail.Text = dsSunhCart.Tables[0].Rows[0]["Email"].ToString();
            useraddr.Text = dsSunhCart.Tables[0].Rows[0]["address"].ToString();
            usertel.Text = dsSunhCart.Tables[0].Rows[0]["Telephone"].ToString();
            userpost.Text = dsSunhCart.Tables[0].Rows[0]["zipcode"].ToString();

            realTotal.Text = Convert.ToString(realtotal);
            express.Text = dsSunhCart.Tables[0].Rows[0]["DeliverType"].ToString();
            // The grand total is the first row's DeliverMoney plus the member-price sum; 10 plus
            // 37.5 shows 47.5.
            OrderTotal.Text = Convert.ToString(Convert.ToSingle(dsSunhCart.Tables[0].Rows[0]["DeliverMoney"]) + realtotal);

            Delivery.Text = g.GetMember("select vipprice from orders where ordergroupid=" + dsSunhCart.Tables[0].Rows[0]["ordergroupid"] + "", "vipprice", "username=''");

            // The order's Payments column holds a subject detailid, and the label shows that
            // subject's Payments text.
            subject.Text = g.GetMember("select Payments from subject where detailid=" + Convert.ToInt32(dsSunhCart.Tables[0].Rows[0]["Payments"]) + "", "Payments", "detailid=0");
        }

    }
}
