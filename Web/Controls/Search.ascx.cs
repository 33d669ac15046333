/*
 * Lists products for either a search term or a brand, as chosen by the FileName query value, and
 * lets a logged-in user add one to the open shopping cart. Page_Load reads FileName on every
 * request, and on the first request it sets the headings and binds the list; Pager_PageChanged
 * rebinds using that same FileName. Each bound row shows a price that depends on the member's
 * grade and fills the colour and size lists from slash-separated fields. ProductList_ItemCommand
 * finds or creates the user's open cart, refuses a product already in it with the same style, and
 * adds an order line priced by unit price times quantity.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Alerts;
using LanleTec;
using PririVel;
using DallaVo;
using SessionOprate;


using LoadTemplate;

public partial class Controls_Search : System.Web.UI.UserControl
{   

    /// <summary>
    /// A new instance is made for each add-to-cart command.
    /// </summary>
    LanleTec.orders order;
    /// <summary>
    /// StrWhere 执行的查询条件包括品牌id
    /// </summary>
    public string StrWhere = "";
    /// <summary>
    /// q 执行的品牌id
    /// </summary>
    string q = "";
    protected PririVel.product p = new PririVel.product();
    protected GetPublic g = new GetPublic();
    protected PririVel.grpclass gc = new PririVel.grpclass();
    public string FileName = "";
    GetVar gv = new GetVar();
    PririVel.orders o = new PririVel.orders();

    /// <summary>
    /// 生成页面内容
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

        // FileName must be in the query string; it selects both the headings and the filter built
        // in ProListBind.
        FileName = Request.QueryString["FileName"].ToString();
        if (!IsPostBack)
        {
            ProImageBind(FileName);
            ProListBind(FileName);

        }

    }

    /// <summary>
    /// 品牌图片标题、左侧名称列表绑定
    /// </summary>
    public void ProImageBind(string FileName)
    {
        // Any value other than "Brand" or "Search" leaves both headings as set in the markup.
        switch (FileName)
        {
            case "Brand":
                SortName.Text = "品牌信息";
                SortsName.Text = "品牌产品信息";
                break;
            case "Search":
                SortName.Text = "搜索";
                SortsName.Text = "搜索页图片";
                break;

        }
        //以下代码用于搜索命名，和产品标题头部标题显示
        ProImage.ImageUrl = gv.GetTem() + ProImage.ImageUrl;
    }
    /// <summary>
    /// Product()方法 生成品牌产品内容
    /// 主要功能： 根据点击的名称 品牌id 产品id 判断当前请求的界面
    /// </summary>
    public void ProListBind(string FileName)
    {
        switch (FileName)
        {
            case "Search":
                q = Request.QueryString["Search"].ToString();
                // The term is matched against four columns joined by OR, each using the pattern
                // ToLikeSql returns for q.
                StrWhere = "a.brand like " + g.ToLikeSql(q) + " or a.title like " + g.ToLikeSql(q) + " or a.name like " + g.ToLikeSql(q) + " or a.abbreviation like " + g.ToLikeSql(q);
                break;
            case "Brand":
                q = Request.QueryString["Brand"].ToString();
                int brandId;
                // Non-numeric input such as "abc" leaves brandId at 0, so the subquery looks up
                // brand id 0.
                int.TryParse(q, out brandId);
                StrWhere = "a.brand=(select pingpainame from pingpai where id=" + brandId + ")";
                break;
        }
        DataSet ds = new DataSet();

        // For any other FileName, StrWhere stays empty when passed to GetProList.
        ds = p.GetProList(" a.* ", StrWhere, "order by a.id asc");
        // All matching rows are loaded and paging is done in memory; the pager counts from 1 and
        // PagedDataSource from 0, so page 3 with a page size of 10 shows rows 20 to 29.
        Pager.RecordCount = ds.Tables[0].Rows.Count;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = ds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;
        ProductList.DataSource = pds;
        ProductList.DataBind();
    }
    /// <summary>
    /// Pager_PageChanged 分页
    /// </summary>
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        ProListBind(FileName);
    }
    /// <summary>
    /// Repeater绑定事件
    /// 产品图片 者敕 产品名称 产品尺寸 VIP价格 普通用户价格 颜色 尺寸
    /// 功能：计算vip用户和普通用户计算价格
    /// </summary>
    protected void ProductList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no data row and are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            DataRowView rowView = (DataRowView)e.Item.DataItem;
            Label Price = (Label)e.Item.FindControl("Price");
            Label title = (Label)e.Item.FindControl("title");
            // Titles longer than 8 characters are cut, e.g. "ABCDEFGHIJ" becomes "ABCDEFGH...".
            if (title.Text.ToString().Length > 8)
            {
                title.Text = title.Text.Substring(0, 8) + "...";
            }
            /*上面代码用于产品搜索长度控制*/
            if (SessionOprate.SessionOprate.Shop == null)
            {
                Price.Text = rowView["detailPrice"].ToString();
            }
            else
            {

                int vip = SessionOprate.SessionOprate.Shop.vip;
                // The price column name is "price" plus vip+2, so grade 1 reads price3; it is used
                // only when ExistsGrade accepts the grade, and otherwise detailPrice is shown.
                int ShowPrice = vip + 2;
                bool bvip = gc.ExistsGrade(vip);
                if (bvip)
                {
                    Price.Text = g.GetMember("select * from [product] where id=" + rowView["id"], "price" + ShowPrice, "");

                }
                else
                {
                    Price.Text = rowView["detailPrice"].ToString();
                }
            }

            DropDownList ddlcolor = (DropDownList)e.Item.FindControl("ddlcolor");
            // A value such as "red/blue" gives two items, and an empty field gives one empty item;
            // inserting at i keeps the split order ahead of any items set in the markup.
            string[] colors = rowView["colorpic"].ToString().Split('/');  //颜色  
            for (int i = 0; i < colors.Length; i++)
            {
                ddlcolor.Items.Insert(i, new ListItem(colors[i], colors[i]));
            }

            DropDownList ddlsize = (DropDownList)e.Item.FindControl("ddlsize");
            string[] sizes = rowView["size"].ToString().Split('/');  //尺码           
            for (int i = 0; i < sizes.Length; i++)
            {
                ddlsize.Items.Insert(i, new ListItem(sizes[i], sizes[i]));
            }
        }
    }
    /// <summary>
    /// 将商品添加进 购物车
    /// 功能说明：客户在浏览产品时能直接选中自己想要的颜色，点击”确定” 出现“添加成功”
    /// </summary>
    protected void ProductList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        order = new LanleTec.orders();
        Button StroageCartBtn = (Button)e.Item.FindControl("StroageCartBtn");
        DropDownList ddlcolor = (DropDownList)e.Item.FindControl("ddlcolor");
        DropDownList ddlsize = (DropDownList)e.Item.FindControl("ddlsize");
        TextBox Number = (TextBox)e.Item.FindControl("Number");
        HiddenField ProId = (HiddenField)e.Item.FindControl("ProId");
        // The hidden field must hold an integer product id, or Convert.ToInt32 throws.
        int proid = Convert.ToInt32(ProId.Value);
        string color = ddlcolor.SelectedValue.ToString() + "/" + ddlsize.SelectedValue.ToString();//颜色/尺寸
        if (g.VerifyUserLogin())
        {
            string sql = "";
            float Price = 0;
            DataSet ds = new DataSet();
            ds = p.GetList("detailPrice,detailID", "id=" + proid, "");
            // The unit price is picked the same way as in ProductList_ItemDataBound: the grade
            // column when ExistsGrade accepts the grade, and detailPrice otherwise.
            if (SessionOprate.SessionOprate.Shop == null)
            {
                Price = Convert.ToSingle(ds.Tables[0].Rows[0]["detailPrice"].ToString());   //价格
            }
            else
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                bool bvip = gc.ExistsGrade(vip);
                if (bvip)
                {
                    Price = Convert.ToSingle(g.GetMember("select * from [product] where id=" + proid, "price" + (vip + 2), ""));
                }
                else
                {
                    Price = Convert.ToSingle(ds.Tables[0].Rows[0]["detailPrice"].ToString());   //价格
                }
            }
            int score = Convert.ToInt32(ds.Tables[0].Rows[0]["detailID"].ToString());
            // The product's detailID becomes the score, and 0 is raised to 1.
            score = (score == 0) ? 1 : score;   //积分  

            DataSet ds1 = new DataSet();
            ds1 = g.GetList("select detailid from [shoppingcart] WHERE statue=0 and [username]='" + EscapeSql(SessionOprate.SessionOprate.Shop.username) + "'order by detailid desc");
            // Creates an open cart row (statue 0) when the user has none, so the lookup below
            // always finds one.
            if (!(ds1.Tables[0].Rows.Count > 0))
            {
                g.Execute("INSERT INTO [shoppingcart] (username,statue) values ('" + EscapeSql(SessionOprate.SessionOprate.Shop.username) + "',0)");
            }

            // The newest open cart id is used both for the duplicate check and as the new order's
            // detailid.
            string detailID = g.GetMember("SELECT TOP 1 detailid  FROM [shoppingcart] WHERE statue=0 and [username]='" + EscapeSql(SessionOprate.SessionOprate.Shop.username) + "' order by detailid desc", "detailid", "");
            if (color.Trim() != "")
            {
                sql = "select [id],[productnum],[score],[style],[paid],[goods],[detailid] from [orders] WHERE proid=" + proid + "  AND [style]='" + EscapeSql(color) + "' AND detailid=" + detailID + " AND statue=0";
            }
            else
            {
                sql = "select [id],[productnum],[score],[style],[paid],[goods],[detailid] from [orders] WHERE proid=" + proid + "  AND detailid=" + detailID + " AND statue=0";
            }
            DataSet ds2 = new DataSet();
            ds2 = g.GetList(sql);
            // The same product with the same colour/size already in the open cart stops the add,
            // and the quantity must be changed on the cart page.
            if (ds2.Tables[0].Rows.Count > 0)
            {
                Alert.AlertRedirect("添加失败！请到购物车修改商品！" , this.Page);
                return;
            }

            order = new LanleTec.orders();
            order.id = proid;  //商品id
            order.productnum = Convert.ToInt32(Number.Text.ToString());//数量
            order.score = score; //切记积分不能为0只能为1之上的数
            order.style = color; //商品规格
            // Paid is the unit price times the entered quantity, e.g. 19.5 × 2 = 39; a non-integer
            // quantity makes Convert.ToInt32 throw before the order is added.
            order.paid = Price * Convert.ToInt32(Number.Text.ToString());
            order.goods = "";
            order.detailid = Convert.ToInt32(detailID);
            order.username = SessionOprate.SessionOprate.Shop.username.ToString(); ;
            o.Add(order);
            Alert.AlertMsg("将商品添加进购物车操作已经成功，如需更改数量、颜色、规格，请到购物车页面进行设置", "ShoppingCart.aspx");

        }
        else
        {
            Alert.AlertMsg("添加购物车失败！请检查你的浏览器是否禁止收获cookie或请先登录再进行添加操作！", "Login.aspx");
            // Ends the response right after queuing the alert, so nothing else on the page runs.
            Response.End();
        }


    }

    /// <summary>
    /// Doubles each single quote so the user name or style stays inside its quoted SQL literal;
    /// null is returned unchanged.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

}
