/*
 * Lets a logged-in admin search products and add one to a buyer's pending order. Page_Load takes
 * the search mode from the "open" query value and the buyer name from "Search". On first load,
 * ProListBind looks up the buyer's custom price column, then filters and pages the products, and
 * ProductList_ItemDataBound fills each row's price and its color and size lists.
 * ProductList_ItemCommand inserts the chosen item into orders, totals the buyer's quantities to
 * derive a tiered unit price, writes that price back, and redirects to Send_Order. Instance fields
 * are rebuilt on every request, so each handler reloads what it needs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PririVel;
using System.Web.UI.HtmlControls;
using LanleTec;
using System.Web.Security;
using System.Data;
using System.Web.Services;
using System.Net.Mail;
using Upload;

/// <summary>  
/// AdminSearch
/// </summary>  

public partial class Admin_Orders_AdminSearch : System.Web.UI.Page
{
    /// <summary>
    /// Search mode taken from the "open" query value on every request; ProListBind switches on it,
    /// including on paging postbacks.
    /// </summary>
    public string FileName = "";
    /// <summary>
    /// WHERE clause built by ProListBind; it stays empty for any mode other than Search or Brand,
    /// so GetProList then receives no condition.
    /// </summary>
    public string StrWhere = "";
    PririVel.product pro = new PririVel.product();
    GetPublic ge = new GetPublic();
    PririVel.grpclass gp = new PririVel.grpclass();
    LoadTemplate.GetVar getvar = new LoadTemplate.GetVar();
    PririVel.orders order = new PririVel.orders();
    LanleTec.orders orderModel;
    /// <summary>
    /// Term echoed in the not-found message; in Search mode it is the same "Search" query value
    /// that also names the buyer.
    /// </summary>
    string Search = "";
    /// <summary>
    /// Buyer whose order is being built, read from the "Search" query value.
    /// </summary>
    string PeiFeiUserName = string.Empty;
    /// <summary>
    /// Set by customProductFieldGet: the buyer's custom field name, and the product column that
    /// holds that buyer's price.
    /// </summary>
    string CustomProductField = string.Empty;
    string ShowProductField = string.Empty;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!ge.VerifyLogin())
        {
            Alert.AlertMsg("请先登录！", "/Admin/Login.aspx");
        }
        else
        {
            // Both values are required; FileName and the buyer name are only set when each one is
            // present and non-empty.
            if (!string.IsNullOrEmpty(Request.QueryString["open"]) && !string.IsNullOrEmpty(Request.QueryString["Search"]))
            {
                FileName = Request.QueryString["open"].ToString().Trim();
                PeiFeiUserName = Request.QueryString["Search"].ToString().Trim();
            }
            else
            {
                Alert.AlertMsg("参数不正确，请检查！", "Admin_Orders_Cx.aspx");
            }

            // Binds only on first load; paging rebinds through Pager_PageChanged.
            if (!IsPostBack)
            {
                ProListBind(FileName);
            }
        }
    }

    /// <summary>
    /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil becomes
    /// O''Neil; null is returned as null.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Three chained lookups: the buyer name gives their CustomProductField, that gives a config
    /// id, and the id gives ShowProductField, the column name spliced into the product select list
    /// and read per row.
    /// </summary>
    private void customProductFieldGet()
    {
        CustomProductField = ge.GetMember("username='" + SqlEscape(PeiFeiUserName) + "'", "CustomProductField", "customproductfields");
        string productCustomField = ge.GetMember("CustomProductField='" + CustomProductField + "'", "id", "customproductfieldconfig");
        ShowProductField = ge.GetMember("id=" + productCustomField, "ShowProductField", "cus_shop_config");
    }


    //数据绑定
    public void ProListBind(string FileName)
    {
        customProductFieldGet();
        // Search matches the term against title, BarCode, TitlePYM and KeyWords through
        // ge.ToLikeSql; Brand matches the Brand query value exactly.
        switch (FileName)
        {
            case "Search":
                Search = Request.QueryString["Search"].Trim();
                StrWhere = "where title like " + ge.ToLikeSql(Search) + " or BarCode like " + ge.ToLikeSql(Search) + " or TitlePYM like " + ge.ToLikeSql(Search) + " or  KeyWords like " + ge.ToLikeSql(Search) + " ";
                break;
            case "Brand":
                Search = Request.QueryString["Brand"].ToString();
                StrWhere = "where brand ='" + SqlEscape(Search) + "'";
                break;
        }
        DataSet ds = new DataSet();
        ds = pro.GetProList("id,Title,price," + ShowProductField + ",LinkUrl,ShowImgPath", StrWhere, "paixuhao,id");
        // The pager gets the full row count, while PagedDataSource slices out a single page of 12.
        Pager.RecordCount = ds.Tables[0].Rows.Count;//绑定分页控件总条数
        PagedDataSource objPds1 = new PagedDataSource();
        objPds1.DataSource = ds.Tables[0].DefaultView;
        objPds1.AllowPaging = true;
        // Subtracting 1 maps the pager's page number onto PagedDataSource's zero-based index; e.g.
        // page 3 becomes index 2, which shows rows 24 to 35.
        objPds1.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        objPds1.PageSize = 12;
        ProductList.DataSource = objPds1;
        ProductList.DataBind();
        if (ds.Tables[0].DefaultView == null || ds.Tables[0].Rows.Count <= 0)
        {
            // The term is HTML-encoded before it is written into the response.
            Response.Write("抱歉未找到<font color='red'>" + HttpUtility.HtmlEncode(Search));

        }

    }

    //分页
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        // Rebinds with the FileName that Page_Load read again on this postback.
        ProListBind(FileName);
    }

    //数据绑定
    protected void ProductList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items carry no data row, so only Item and AlternatingItem
        // are filled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            Label lbPrice = (Label)e.Item.FindControl("Price");
            Label lbTitle = (Label)e.Item.FindControl("Title");
            // Titles longer than 11 characters are cut to their first 11.
            if (lbTitle.Text.ToString().Length > 11) lbTitle.Text = lbTitle.Text.Substring(0, 11);
            if (ShowProductField == string.Empty)
            {
                lbPrice.Text = rowv["price"].ToString();
            }
            else
            {
                string productField = rowv[ShowProductField].ToString();
                // An empty or "0.00" custom price falls back to the base price; e.g. a custom
                // value of "0.00" with price "25.00" shows 25.00.
                productField = productField == string.Empty || productField == "0.00" ? rowv["price"].ToString() : productField;
                lbPrice.Text = productField;
            }
            DropDownList ddlColor = (DropDownList)e.Item.FindControl("ddlColor");
            String productColor = rowv["ShowImgPath"].ToString();
            // ShowImgPath holds slash-separated colors; e.g. "Red/Blue" yields two options in that
            // order, and an empty value yields one empty option.
            String[] colors = productColor.Split('/');
            for (int i = 0; i < colors.Length; i++)
            {
                ddlColor.Items.Insert(i, new ListItem(colors[i], colors[i]));
            }

            DropDownList ddlSize = (DropDownList)e.Item.FindControl("ddlSize");
            String productSize = rowv["LinkUrl"].ToString();
            // LinkUrl is split the same way into the size options.
            String[] sizes = productSize.Split('/');
            for (int i = 0; i < sizes.Length; i++)
            {
                ddlSize.Items.Insert(i, new ListItem(sizes[i], sizes[i]));
            }
        }
    }

    /// <summary>
    /// 获取买家信息添加到订单中
    /// </summary>
    protected void ProductList_ItemCommand(Object source, RepeaterCommandEventArgs e)
    {
        // The fields are rebuilt on each postback, so the custom field name is looked up again
        // before it filters the order totals below.
        customProductFieldGet();
        DropDownList ddlColor = (DropDownList)e.Item.FindControl("ddlColor");
        DropDownList ddlSize = (DropDownList)e.Item.FindControl("ddlSize");
        TextBox txtCount = (TextBox)e.Item.FindControl("txtBuyCount");
        Label lbTitle = (Label)e.Item.FindControl("Title");
        Label lbPrice = (Label)e.Item.FindControl("Price");
        Label lbId = (Label)e.Item.FindControl("ProId");

        string strPrice = lbPrice.Text.Trim();
        // Stored in the order's color column as color, a space, then size, e.g. "Red XL".
        string sizeAndColor = ddlColor.SelectedValue.ToString() + " " + ddlSize.SelectedValue.ToString();

        // Only emptiness is checked here; the quantity is stored as entered.
        if (txtCount.Text.Trim() == "")
        {
            Alert.AlertMsg("产品数量不能为空！");
            return;
        }
        string sqlUser = "select * from custompurchaseproducts where UserName='" + SqlEscape(PeiFeiUserName) + "'";
        DataSet dsUser = ge.GetList(sqlUser);
        // With no custompurchaseproducts row for the buyer, nothing is inserted and no message is
        // shown.
        if (dsUser != null && dsUser.Tables[0].Rows.Count > 0)
        {
            string productFields = dsUser.Tables[0].Rows[0]["ProductFields"].ToString();
            string proNumber = txtCount.Text.Trim();
            string proId = lbId.Text.Trim();
            string orderGoods = dsUser.Tables[0].Rows[0]["OrderGoods"].ToString();
            string orderId = dsUser.Tables[0].Rows[0]["id"].ToString();
            string proTitle = lbTitle.Text.Trim();
            float unitPrice = 0;
            // Items with no title get a placeholder title.
            proTitle = proTitle == string.Empty ? "未命名" : proTitle;
            // The new row starts with the price shown in the list; the update below replaces it
            // with the tiered unit price.
            string insertSql = "insert into orders (username,productFields,number,color,OrderGoods,price,bianhao,title) values('" + SqlEscape(PeiFeiUserName) + "','" + productFields + "','" + SqlEscape(proNumber) + "','" + SqlEscape(sizeAndColor) + "','" + orderGoods + "','" + SqlEscape(strPrice) + "','" + proId + "','" + SqlEscape(proTitle) + "')";
            int inSql = ge.Execute(insertSql);
            if (inSql > 0)
            {
                DataSet dsOrders = new DataSet();
                // Sums the quantity of every order row for this buyer and custom field, including
                // the row just inserted; quantities that do not parse are skipped.
                dsOrders = ge.GetList("select number from orders where username='" + SqlEscape(PeiFeiUserName) + "' and productFields='" + CustomProductField + "'");
                float countNumbers = 0;
                if (dsOrders != null && dsOrders.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsOrders.Tables[0].Rows.Count; i++)
                    {
                        string number = dsOrders.Tables[0].Rows[i]["number"].ToString();
                        float num = 0;
                        if (float.TryParse(number, out num)) countNumbers += float.Parse(number);

                    }
                }
                string strPD = "select num1,price1,Bullion,MinNum from product where id='" + proId + "' ";
                DataSet dsPrice = new DataSet();
                dsPrice = ge.GetList(strPD);
                if (dsPrice != null && dsPrice.Tables[0].Rows.Count > 0)
                {
                    float num1 = float.Parse(dsPrice.Tables[0].Rows[0]["num1"].ToString());
                    float price1 = float.Parse(dsPrice.Tables[0].Rows[0]["price1"].ToString());
                    float Bullion = float.Parse(dsPrice.Tables[0].Rows[0]["Bullion"].ToString());
                    // Above num1 units, each started unit beyond num1 adds Bullion to price1; at
                    // or below num1, price1 alone applies.
                    if (countNumbers > num1)
                    {
                        // Rounds the excess up to a whole number: with num1 10, a total of 12.5
                        // gives 3 and a total of 12 gives 2, so unitPrice becomes price1 + aft *
                        // Bullion.
                        float aft = (countNumbers - num1) > (int)Math.Abs((countNumbers - num1)) ? (int)Math.Abs((countNumbers - num1)) + 1 : (int)Math.Abs((countNumbers - num1));
                        unitPrice = price1 + aft * Bullion;
                    }
                    else
                        unitPrice = price1;
                }
                // Writes the unit price to every row of this product in this buyer's OrderGoods
                // batch; if no product row was found, unitPrice is still 0.
                string sql = "update orders set price='" + unitPrice + "'  where bianhao=" + proId + " and username='" + SqlEscape(PeiFeiUserName) + "' and OrderGoods='" + orderGoods + "'";
                int insql = ge.Execute(sql);
                if (insql > 0)
                {
                    // Both outcomes redirect to Send_Order with the buyer and OrderGoods, so the
                    // batch is shown.
                    Alert.AlertMsg("添加成功！", "Send_Order.aspx?username=" + PeiFeiUserName + "&OrderGoods=" + orderGoods);
                }
                else
                {
                    Alert.AlertMsg("添加失败！", "Send_Order.aspx?username=" + PeiFeiUserName + "&OrderGoods=" + orderGoods);

                    string deletesql = "delete from orders where id='" + orderId + "' and username='" + SqlEscape(PeiFeiUserName) + "' ";
                    ge.Execute(deletesql);
                }
            }
        }
    }
}
