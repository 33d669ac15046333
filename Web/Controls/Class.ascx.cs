/*
 * Shows the products of one category, chosen by the ClassID query value, as a paged list, and lets
 * a logged-in shopper add an item to the cart. Page_Load reads ClassID on every request. On first
 * load it fills the breadcrumb and header through ProImageBind and the list through ProListBind,
 * and Pager_PageChanged rebinds the list for the new page. ProductList_ItemDataBound picks each
 * row's price and fills its color and size lists, and ProductList_ItemCommand turns a row's
 * choices into an order record. The vip level in the session decides both which rows are listed
 * and which price column is used.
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

public partial class Controls_Class : System.Web.UI.UserControl
{
    PririVel.product bll = new PririVel.product();
    PririVel.GetPublic Tool = new PririVel.GetPublic();
    PririVel.grpclass bllClass = new PririVel.grpclass();
    LoadTemplate.GetVar GetTem = new LoadTemplate.GetVar();
    /// <summary>
    /// Set in Page_Load on every request, including postbacks, so handlers such as
    /// Pager_PageChanged bind the same category.
    /// </summary>
    public int ClassID = 0;
    public string StrWhere = "";
    PririVel.orders bllorders = new PririVel.orders();
    LanleTec.orders modelOrders;
    public string StrTeam = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Request.QueryString returns null for a missing key, so ToString throws when ClassID is
        // absent; a non-numeric value makes Convert.ToInt32 throw FormatException.
        ClassID = Convert.ToInt32(Request.QueryString["ClassID"].ToString());
        if (!IsPostBack)
        {
            ProImageBind(ClassID);
            ProListBind(ClassID);
        }
    }
    public void ProImageBind(int ClassID)
    {
        // The three lookups chain: the sorts row gives its own name and its parentid, and that
        // parentid picks the category name that becomes the link back to the parent page.
        string SortsName = Tool.GetMember("select sortszw from sorts where id=" + ClassID, "sortszw", null);
        string GrpClassID = Tool.GetMember("select parentid from sorts where id=" + ClassID, "parentid", null);
        string ParentName = Tool.GetMember("select sortszw from category where id=" + GrpClassID, "sortszw", null);
        ClassName.Text = ParentName;
        ClassName.NavigateUrl = "~/Category.aspx?id=" + GrpClassID;
        ChildName.Text = SortsName;
        this.SortsName.Text = SortsName;
        // Page_Load calls this only on first load, so the GetTem prefix is added once to the
        // ImageUrl set in the markup.
        ProImage.ImageUrl = GetTem.GetTem() + ProImage.ImageUrl;
    }
    public void ProListBind(int ClassID)
    {
        DataSet ds2 = new DataSet();
        // Anonymous visitors see only rows with gsm=1. A logged-in shop sees rows with gsm up to
        // vip+2, so vip 1 gives gsm<=3, and that branch also appends the sort order.
        if (SessionOprate.SessionOprate.Shop == null)
        {
            StrTeam = "gsm=1";
        }
        else
        {
            int vip = SessionOprate.SessionOprate.Shop.vip;
            StrTeam = "gsm<=" + (vip + 2) + " order by ord, id desc";
        }
        // Every matching row is loaded here, and paging is then done in memory; RecordCount gets
        // the full count so the pager can size its links.
        ds2 = bll.GetList("id,ptitle,tupian,Detail,[Date],Price1,Price2,Price3,Price4,Price5,Price6,Product_Style,Product_Size,c1", "sid<>4 and sortfirst=" + ClassID + " and " + StrTeam, "");
        Pager.RecordCount = ds2.Tables[0].Rows.Count;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = ds2.Tables[0].DefaultView;
        pds.AllowPaging = true;
        // The pager counts pages from 1 and PagedDataSource counts from 0, so page 1 maps to index
        // 0.
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;
        ProductList.DataSource = pds;
        ProductList.DataBind();
    }
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        ProListBind(ClassID);
    }
    protected void ProductList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView row = (DataRowView)e.Item.DataItem;
            Label Price = (Label)e.Item.FindControl("Price");
            Label Title = (Label)e.Item.FindControl("Title");
            // Titles longer than ten characters become their first eight plus an ellipsis, so a
            // 12-character title shows as 11 characters.
            if (Title.Text.ToString().Length > 10)
            {
                Title.Text = Title.Text.Substring(0, 8) + "...";
            }
            // The price column follows the same rule as the filter in ProListBind: Price1 when
            // anonymous, otherwise Price(vip+2), so vip 0 reads Price2 and vip 4 reads Price6.
            if (SessionOprate.SessionOprate.Shop == null)
            {
                Price.Text = row["Price1"].ToString();
            }
            else
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                Price.Text = row["Price" + (vip + 2)].ToString();
            }
            DropDownList Color = (DropDownList)e.Item.FindControl("Color");
            string Product_Style = row["Product_Style"].ToString();
            // Options are stored separated by slashes, so "A/B" gives two items; an empty value
            // still gives one empty item, because Split returns a one-element array.
            string[] Product_StyleSplit = Product_Style.Split('/');
            for (int i = 0; i < Product_StyleSplit.Length; i++)
            {
                Color.Items.Insert(i, new ListItem(Product_StyleSplit[i], Product_StyleSplit[i]));
            }
            DropDownList Size = (DropDownList)e.Item.FindControl("Size");
            string Product_Size = row["Product_Size"].ToString();
            string[] Product_SizeSplit = Product_Size.Split('/');
            for (int i = 0; i < Product_SizeSplit.Length; i++)
            {
                Size.Items.Insert(i, new ListItem(Product_SizeSplit[i], Product_SizeSplit[i]));
            }

        }
    }
    protected void ProductList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        modelOrders = new LanleTec.orders();
        Button addtocartbtn = (Button)e.Item.FindControl("addtocartbtn");
        DropDownList Color = (DropDownList)e.Item.FindControl("Color");
        DropDownList Size = (DropDownList)e.Item.FindControl("Size");
        TextBox txt_proCount = (TextBox)e.Item.FindControl("txt_proCount");
        HiddenField txt_hideid = (HiddenField)e.Item.FindControl("txt_hideid");
        int cpid = Convert.ToInt32(txt_hideid.Value);
        // The style key is always the color and the size joined by a slash, and it is matched
        // against existing cart rows below.
        string kuanshi = Color.SelectedValue.ToString() + "/" + Size.SelectedValue.ToString();
        if (Tool.VerifyUserLogin())
        {
            int proCount;
            // The quantity must parse as a positive integer; otherwise an alert is shown and
            // nothing is stored.
            if (!int.TryParse(txt_proCount.Text, out proCount) || proCount <= 0)
            {
                Alert.AlertRedirect("商品数量必须大于0", this.Page);
                return;
            }
            float gex = 0;
            DataSet dopts = new DataSet();
            int vip = SessionOprate.SessionOprate.Shop.vip;
            // This uses the same Price(vip+2) column as the display, and a blank price counts as
            // 0. If no product has this id, Rows[0] throws.
            dopts = bll.GetList("price" + (vip + 2) + ",score,c1", "id=" + cpid, "");
            if (dopts.Tables[0].Rows[0]["price" + (vip + 2) + ""].ToString().Trim() == "")
            {
                gex = 0;
            }
            else
            {
                gex = Convert.ToSingle(dopts.Tables[0].Rows[0]["price" + (vip + 2) + ""].ToString());
            }
            int kjf = Convert.ToInt32(dopts.Tables[0].Rows[0]["score"].ToString());
            string userName = SessionOprate.SessionOprate.Shop.username.ToString().Replace("'", "''");
            DataSet ds1 = new DataSet();
            ds1 = Tool.GetList("select * from [user] where username ='"+ userName + "'");
            if (!(ds1.Tables[0].Rows.Count > 0))
            {
                Tool.Execute("insert into grpclass (parentid,sortszw,sortsfirst,orders,sortjs,sorte,ant1,ant2,ant3) values ('1','" + userName + "','150','10','0','1','0','0','0')");
            }

            // class_id is the shopper's id from the user table; it selects existing cart rows and
            // becomes the detailid of the new order.
            string class_id = Tool.GetMember("select id from [user] where username ='" + userName + "'" ,"id", null);

            string sql1;
            if ((kuanshi.Trim()) == "")
            {
                sql1 = " select * from orders where isvalid=0 and q_paid=0 and product=" + (cpid) + " and class_id=" + class_id + "";
            }
            else
            {
                sql1 = " select * from orders where isvalid=0 and q_paid=0 and product=" + (cpid) + " and style like '" + (kuanshi.Replace("'", "''")) + "' and class_id=" + class_id + "";
            }
            DataSet ds = new DataSet();
            ds = Tool.GetList(sql1);
            // When a row with isvalid=0 and q_paid=0 already exists for this product, style and
            // user, no row is added and the success alert is still shown.
            if (ds.Tables[0].Rows.Count > 0)
            {
                Alert.AlertRedirect("添加到购物车成功！", this.Page);
            }
            else
            {
                modelOrders = new LanleTec.orders();
                modelOrders.id = cpid;
                modelOrders.productnum = Convert.ToInt32(txt_proCount.Text.ToString());
                modelOrders.score = Convert.ToInt32(dopts.Tables[0].Rows[0]["score"]);
                modelOrders.style = kuanshi;
                // paid is the unit price times the quantity, so 12.5 with a quantity of 3 gives
                // 37.5.
                modelOrders.paid = gex * Convert.ToInt32(txt_proCount.Text.ToString());
                modelOrders.goods = "";
                modelOrders.detailid = Convert.ToInt32(class_id);
                modelOrders.username = SessionOprate.SessionOprate.Shop.username.ToString();
                bllorders.Add(modelOrders);
                Alert.AlertMsg("添加到购物车成功！", "ShoppingCart.aspx");
            }
        }
        else
        {
            Alert.AlertMsg("请先登录！", "Login.aspx");
            Response.End();
        }
    }
}
