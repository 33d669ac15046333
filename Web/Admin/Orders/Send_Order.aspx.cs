/*
 * Shows one buyer's order batch. Page_Load checks the login and requires the OrderGoods and
 * username query values. On first load, PurchaseBind lists every matching orders row in the
 * Purchase list and copies the buyer's contact details from the first row into labels.
 * Purchase_ItemDataBound then fills each item's labels from its product record.
 */
using System;
using LanleTec;
using DallaVo;
using System.Data;
using System.Web.UI.WebControls;
using PririVel;

public partial class Admin_Orders_Send_Order : System.Web.UI.Page
{
    /// <summary>
    /// Order batch key and buyer name, both taken from the query string and repeated in several
    /// labels.
    /// </summary>
    public string OrderGoods = "";
    public string username = "";
    GetPublic ge = new GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!ge.VerifyLogin())
        {
            Alert.AlertMsg("请先登录！", "/Admin/Login.aspx");
            return;
        }
        OrderGoods = Request.QueryString["OrderGoods"];
        username = Request.QueryString["username"];
        // The non-short-circuit | still evaluates all four tests, and string comparison handles
        // null, so a missing or empty value in either parameter triggers the alert.
        if (OrderGoods == "" | OrderGoods == null | username == "" | username == null)
        {
            Alert.AlertMsg("参数不正确，请检查！", "/AllIndex.aspx");
            return;
        }
        if (!IsPostBack)
        {
            PurchaseBind();
        }
    }

    /// <summary>
    /// Doubles single quotes for use inside quoted SQL literals, e.g. a'b becomes a''b; null is
    /// returned as null.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    //采购产品数据绑定
    public void PurchaseBind()
    {
        DataSet ds = new DataSet();
        // Every orders row that shares this OrderGoods and username is listed, keyed by id.
        ds = ge.GetList("select * from orders where OrderGoods='" + SqlEscape(OrderGoods) + "' and username='" + SqlEscape(username) + "'");
        if (ds.Tables[0].Rows.Count > 0)
        {
            Purchase.DataSource = ds.Tables[0].DefaultView;
            Purchase.DataKeyField = "id";
            Purchase.DataBind();
        }
        else
        {
            Alert.AlertMsg("对不起没有找到相关产品！", "/AllIndex.aspx");
        }
        OrderGood.Text = OrderGoods;
        Goods.Text = OrderGoods;
        GoodOrder.Text = OrderGoods;
        User.Text = username;
        UserName.Text = username;
        // The buyer's contact details are taken from the first matching row.
        realname.Text = Convert.ToString(ds.Tables[0].Rows[0]["realname"]);
        recepit.Text = Convert.ToString(ds.Tables[0].Rows[0]["recepit"]);
        address.Text = Convert.ToString(ds.Tables[0].Rows[0]["address"]);
        postcode.Text = Convert.ToString(ds.Tables[0].Rows[0]["postcode"]);
        usertel.Text = Convert.ToString(ds.Tables[0].Rows[0]["usertel"]);
        useremail.Text = Convert.ToString(ds.Tables[0].Rows[0]["useremail"]);
    }

    //数据绑定
    protected void Purchase_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            Label lbPrice = (Label)e.Item.FindControl("Price");
            // bianhao holds the product id; Convert.ToInt32 throws if the value is not numeric.
            int proid = Convert.ToInt32(rowv["bianhao"]);
            // The Price label shows the product's ShowImgPath text, which AdminSearch splits into
            // the color list.
            string  ColorPrice = ge.GetMember(@"SELECT TOP 1 ShowImgPath  FROM  product                            WHERE id=" + proid, "ShowImgPath", "product");
            lbPrice.Text = ColorPrice;
            Label lbSize = (Label)e.Item.FindControl("Size");
            int num = Convert.ToInt32(rowv["size"]);
            // Likewise, the Size label shows the product's LinkUrl, which AdminSearch uses as the
            // size list.
            string SizePrice = ge.GetMember(@"SELECT TOP 1 LinkUrl FROM product  WHERE id=" + proid, "LinkUrl", "product");
            lbSize.Text = SizePrice;
        }
    }

}
