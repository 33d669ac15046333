/*
 * Renders one product for the ID query parameter and adds the chosen product to the signed-in
 * user's cart. Page_Load picks a display name on every request; on first load only, ProductBind
 * fills the details and calls RelatedsProductBind, then ReviewsBind lists the reviews. Prices
 * follow the user's vip level through the column Price(vip+2), for the main product and, via
 * Relateds_ItemDataBound, for each related row. AddCat_Click rereads price and score, makes sure a
 * hui_shops row exists for the user, and adds an orders row unless a matching line is already
 * there.
 */
using System;
using System.Data;
using PririVel;
using System.Web.UI;
using System.Web.UI.WebControls;

public class Controls_Product : System.Web.UI.UserControl
{
    protected HyperLink ClassName;
    protected HyperLink ChildName;
    protected Label ThisName;
    protected ImageButton ShowImage;
    protected Label proName;
    protected Label proBrand;
    protected HiddenField ID;
    protected Label proIntro;
    protected Label Introduce;
    protected Label proGrade;
    protected Label proPrice;
    protected Label RealPrice;
    protected DropDownList Color;
    protected DropDownList Size;
    protected TextBox ProductNum;
    protected Button AddCat;
    protected Label proDetail;
    protected Label proContent;
    protected Label ReviewNum;
    protected Repeater Reviews;
    protected Repeater Relateds;

    /// <summary>
    /// Built in AddCat_Click, which also fills ProID, ProNum and Style from the hidden ID, the
    /// quantity box and the dropdowns.
    /// </summary>
    private LanleTec.orders Order;
    grpclass grpClass = new grpclass();
    orders Orders = new orders();
    public string Content = "";
    public int ProID = 0;
    public int ProNum = 0;
    public string Style = "";
    public string Action = "";

    product Product = new product();
    GetPublic GetPublic = new GetPublic();
    review Review = new review();
    public string P_Price = "";
    public string IsNo = "";
    /// <summary>
    /// Set on every request, postbacks included: the real name if it is non-blank, else the user
    /// name, or a fixed guest label when nobody is logged in.
    /// </summary>
    public string SHopUserName = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Expects an ID query parameter; the raw string is passed on, and each binder parses it
        // itself.
        string ID = Request.QueryString["ID"].ToString();
        if (GetPublic.VerifyUserLogin())
        {
            if (SessionOprate.SessionOprate.Shop.realname.ToString().Trim() != "")
            {

                SHopUserName = SessionOprate.SessionOprate.Shop.realname.ToString().Trim();
            }
            else
            {

                SHopUserName = SessionOprate.SessionOprate.Shop.username.ToString().Trim();
            }

        }
        else
        {
            SHopUserName = "游客";
        }

        // ProductBind runs first and redirects to /Sorts.aspx when the ID matches no product, so
        // ReviewsBind is reached only for an existing product.
        if (!IsPostBack)
        {
            ProductBind(ID);
            ReviewsBind(ID);
        }
    }

    /// <summary>
    /// Doubles each backslash and each single quote so text can sit inside the single-quoted
    /// literals built in AddCat_Click. For example, a'b becomes a''b, and null yields an empty
    /// string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
    }

    /// <summary>
    /// 商品评论
    /// </summary>
    public void ReviewsBind(string ID)
    {
        DataSet Ds = new DataSet();
        int productId;
        // An unparsable ID leaves productId at 0, so the filter becomes gopayID=0. Reviews are
        // listed newest id first, and ReviewNum shows their count.
        int.TryParse(ID, out productId);
        Ds = Review.GetList(" gopayID=" + productId + " order by id desc");
        ReviewNum.Text = Ds.Tables[0].Rows.Count.ToString();
        Reviews.DataSource = Ds.Tables[0].DefaultView;
        Reviews.DataBind();

    }

    /// <summary>
    /// 同类推荐
    /// </summary>
    public void RelatedsProductBind(string sortsid, string ID)
    {
        DataSet Ds = new DataSet();
        // Selects rows with the shown product's sortsID, excluding its own ID, ordered by Commend
        // descending; both values come from the product row, not the query string.
        Ds = Product.GetProList("*", " sortsID=" + sortsid + " and ID <>" + ID, "Commend desc");
        foreach (DataRow dr in Ds.Tables[0].Rows)
        {
            // Builds a trailing-comma list; for example, prices 12 and 15 give "12,15,".
            P_Price = P_Price + dr["price"].ToString() + ",";
        }
        Relateds.DataSource = Ds.Tables[0].DefaultView;
        Relateds.DataBind();

    }
    /// <summary>
    /// 商品内容
    /// </summary>
    public void ProductBind(string ID)
    {
        DataSet Ds = new DataSet();
        int productId;
        // A bad ID becomes 0 and is looked up as ID=0, which keeps the filter numeric.
        int.TryParse(ID, out productId);
        Ds = Product.GetList("", "ID=" + productId, "");
        if (Ds != null && Ds.Tables[0].Rows.Count > 0)
        {
            // The this. prefix is needed because the string parameter ID shadows the HiddenField
            // field. AddCat_Click later converts this stored text back with Convert.ToInt32.
            this.ID.Value = ID;
            proName.Text = Ds.Tables[0].Rows[0]["ProName"].ToString();
            proBrand.Text = Ds.Tables[0].Rows[0]["BrandID"].ToString();
            Introduce.Text = Ds.Tables[0].Rows[0]["Introduce"].ToString();
            proIntro.Text = Ds.Tables[0].Rows[0]["Introduce"].ToString() + "...";
            proGrade.Text = Ds.Tables[0].Rows[0]["Grade"].ToString();
            proPrice.Text = Ds.Tables[0].Rows[0]["Price"].ToString();
            ShowImage.ImageUrl = Ds.Tables[0].Rows[0]["ProImg"].ToString();
            if (SessionOprate.SessionOprate.Shop != null)
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                // Tier price: vip 0 reads Price2, vip 1 reads Price3, and so on. Without a session
                // user, the base Price column is used.
                RealPrice.Text = Ds.Tables[0].Rows[0]["Price" + (vip + 2)].ToString();
            }
            else
            {
                RealPrice.Text = Ds.Tables[0].Rows[0]["Price"].ToString();
            }
            // Values are separated by '/'. For example, "Red/Blue" gives two items at positions 0
            // and 1, in that order, and an empty column still yields one empty item.
            string[] colors = Ds.Tables[0].Rows[0]["colorIds"].ToString().Split(new char[] { '/' });
            for (int i = 0; i < colors.Length; i++)
            {
                Color.Items.Insert(i, new System.Web.UI.WebControls.ListItem(colors[i], colors[i]));
            }

            string[] sizes = Ds.Tables[0].Rows[0]["Size"].ToString().Split(new char[] { '/' });
            for (int i = 0; i < sizes.Length; i++)
            {
                Size.Items.Insert(i, new System.Web.UI.WebControls.ListItem(sizes[i], sizes[i]));
            }

            proDetail.Text = Ds.Tables[0].Rows[0]["ProDetail"].ToString();
            proContent.Text = Ds.Tables[0].Rows[0]["ProContent"].ToString();

            // Breadcrumb names come from looking up SortsName in sorts by SortsID and in category
            // by BigClassID; both link to /Sorts.aspx.
            ClassName.Text = GetPublic.GetMember("ID=" + Ds.Tables[0].Rows[0]["SortsID"].ToString(), "SortsName", "sorts");
            ClassName.NavigateUrl = "/Sorts.aspx";

            ChildName.Text = GetPublic.GetMember("ID=" + Ds.Tables[0].Rows[0]["BigClassID"].ToString(), "SortsName", "category");
            ChildName.NavigateUrl = "/Sorts.aspx";

            ThisName.Text = Ds.Tables[0].Rows[0]["ProName"].ToString();
            RelatedsProductBind(Ds.Tables[0].Rows[0]["SortsID"].ToString(), Ds.Tables[0].Rows[0]["ID"].ToString());
        }
        else
        {
            Response.Redirect("/Sorts.aspx");
        }
    }

    protected void Relateds_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Only data rows carry a DataItem and a proPrice label; header, footer and separator items
        // are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView dv = (DataRowView)e.Item.DataItem;
            System.Web.UI.WebControls.Label proPrice = (System.Web.UI.WebControls.Label)e.Item.FindControl("proPrice");

            if (SessionOprate.SessionOprate.Shop != null)
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                // Same tier rule as ProductBind.
                proPrice.Text = dv["Price" + (vip + 2)].ToString();
            }
            else
            {
                proPrice.Text = dv["Price"].ToString();
            }

        }
    }
    protected void AddCat_Click(object sender, EventArgs e)
    {
        if (GetPublic.VerifyUserLogin())
        {
            ProID = Convert.ToInt32(ID.Value);
            ProNum = Convert.ToInt32(ProductNum.Text);
            // A zero or negative quantity shows an alert and stops before any database work.
            if (ProNum <= 0)
            {
                Alert.AlertRedirect("商品数量必须大于0", this.Page);
                return;
            }
            // Joins colour and size with '♂'; for example, Red and L give "Red♂L". This value is
            // used both to find an existing line and as the stored style.
            Style = Color.SelectedValue + "♂" + Size.SelectedValue;
            string strwhere = "";
            float price = 0;
            DataSet ds = new DataSet();
            int vip = SessionOprate.SessionOprate.Shop.vip;
            // Rereads only this product's tier price and score. An empty price column is treated
            // as 0.
            ds = Product.GetList("a.price" + (vip + 2) + ",a.score", "a.ID=" + ProID + "", "");
            if (ds.Tables[0].Rows[0]["price" + (vip + 2) + ""].ToString().Trim() == "")
            {
                price = 0;
            }
            else
            {
                price = Convert.ToSingle(ds.Tables[0].Rows[0]["price" + (vip + 2) + ""].ToString());
            }
            int score = Convert.ToInt32(ds.Tables[0].Rows[0]["score"].ToString());
            DataSet ds1 = new DataSet();
            //判断购物车是否有当前用户
            ds1 = GetPublic.GetList("SELECT * FROM `hui_shops` where username='" + SqlText(SessionOprate.SessionOprate.Shop.username) + "'");
            if (!(ds1.Tables[0].Rows.Count > 0))
            {
                GetPublic.Execute("insert into hui_shops(username) values('" + SqlText(SessionOprate.SessionOprate.Shop.username) + "')");
            }
            string detailid = GetPublic.GetMember("username='" + SqlText(SessionOprate.SessionOprate.Shop.username) + "'", "ID", "hui_shops");
            if (Style.Trim() != string.Empty)
            {
                strwhere = "ProID=" + ProID + " and Style='" + SqlText(Style) + "' and detailid=" + detailid + "";
            }
            else
            {
                strwhere = "ProID=" + ProID + " and detailid=" + detailid + "";
            }
            DataSet ds2 = new DataSet();
            // When a line for this product and cart row, plus the style when one is present,
            // already exists, the user gets an alert instead of a second line; quantity changes
            // are left to the cart page.
            ds2 = GetPublic.GetList("select * from orders where " + strwhere);
            if (ds2.Tables[0].Rows.Count > 0)
            {
                Alert.AlertRedirect("商品已经存在订单中，可到购物车中修改商品数量", this.Page);
            }
            else
            {

                Order = new LanleTec.orders();
                Order.id = ProID;
                Order.productnum = ProNum;
                Order.score = Convert.ToInt32(ds.Tables[0].Rows[0]["score"]);
                Order.style = Style;
                // Unit tier price times quantity, computed as float; for example, 12.5 × 3 = 37.5.
                Order.paid = price * ProNum;
                Order.goods = "";
                Order.detailid = Convert.ToInt32(detailid);
                Order.username = SessionOprate.SessionOprate.Shop.username.ToString();
                Orders.Add(Order);
                Response.Redirect("/ShoppingCart.aspx");
            }

        }
        else
        {
            // Shows the login prompt, remembers the current URL in Session["refurl"], then
            // Response.End stops the request.
            Alert.AlertMsg("请登录后再购买", "/Login.aspx");
            Session["refurl"] = Request.RawUrl.Trim();
            Response.End();
        }
    }
}
