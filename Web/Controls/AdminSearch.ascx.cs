/*
 * Shows a product list filtered by the query string, prices each row for the current shopper, and
 * adds a chosen product to the user's orders. Page_Load reads the "Page" mode on every request,
 * including postbacks, so Pager_PageChanged can rebuild the same filter through ProListBind.
 * ProListBind loads every matching row, newest first, and shows 12 per page.
 * ProductList_ItemDataBound shortens names, picks the price and fills the size and colour lists.
 * ProductList_ItemCommand prices the product again the same way, rejects a repeat of an open order
 * and then adds the order.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LanleTec;
using PririVel;
using SessionOprate;

public partial class Controls_AdminSearch : System.Web.UI.UserControl
{
    LanleTec.orders model;
    PririVel.product pro = new PririVel.product();
    PririVel.GetPublic gpublic = new PririVel.GetPublic();
    PririVel.grpclass grop = new PririVel.grpclass();
    LoadTemplate.GetVar getvar = new LoadTemplate.GetVar();
    PririVel.orders ordbll = new PririVel.orders();    
    /// <summary>
    /// Chooses the filter in ProListBind; it comes from the "Page" query value on each request.
    /// </summary>
    public string FileName = "";
    public string StrWhere = "";
    string value = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        // If the "Page" key is missing, QueryString returns null and ToString throws a
        // NullReferenceException.
        FileName = Request.QueryString["Page"].ToString();
        if (!IsPostBack)
        {
            ProListBind(FileName);
        }
    }

    public void ProImageBind(string FileName)
    {
    }

    public void ProListBind(string FileName)
    {
        // Any mode other than "Search" or "Brand" leaves StrWhere at its empty initial value.
        switch (FileName)
        {
            case "Search":
                this.value = Request.QueryString["Search"].ToString();
                // The same term is matched against four columns joined by OR, so a row matching
                // any one column is listed.
                StrWhere = "Name like " + gpublic.ToLikeSql(this.value) + " or keywords like " + gpublic.ToLikeSql(this.value) + " or samllintro like " + gpublic.ToLikeSql(this.value) + " or label like " + gpublic.ToLikeSql(this.value) + " ";
                break;
            case "Brand":
                this.value = Request.QueryString["Brand"].ToString();
                // Doubling single quotes keeps the brand inside the literal; for example, O'Neil
                // becomes 'O''Neil'.
                StrWhere = " brand='" + value.Replace("'", "''") + "'";
                break;
        }
        DataSet ds = new DataSet();
        ds = pro.GetProList("*", StrWhere,"addtime desc");
        // The pager gets the full row count because the whole result is loaded here and
        // PagedDataSource only slices it.
        Pager.RecordCount = ds.Tables[0].Rows.Count;
        PagedDataSource p = new PagedDataSource();
        p.DataSource = ds.Tables[0].DefaultView;
        p.AllowPaging = true;
        // The pager counts pages from 1 and PagedDataSource from 0; for example, page 3 gives
        // index 2, which shows rows 24 to 35.
        p.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        p.PageSize = 12;
        ProductList.DataSource = p;
        ProductList.DataBind();
    }

    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        ProListBind(FileName);
    }

    protected void ProductList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no DataItem, so only data rows are handled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            Label lbprice = (Label)e.Item.FindControl("Price");
            Label lbproname = (Label)e.Item.FindControl("lbproname");
            // The label already holds the bound name; a name longer than 8 characters keeps its
            // first 8 and gains "..." at the end.
            if (lbproname.Text.ToString().Length > 8)
            {
                lbproname.Text = lbproname.Text.Substring(0, 8) + "...";
            }
            // Guests see the base Price column.
            if (SessionOprate.SessionOprate.Shop == null)
            {
                lbprice.Text = rowv["Price"].ToString();
            }
            else
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                // For a known grade, the price comes from the price table column "Price" plus
                // vip+2; for example, vip 1 reads Price3. An unknown grade falls back to the base
                // Price.
                if (grop.ExistsGrade(vip))
                {
                    lbprice.Text = gpublic.GetMember("select * from price where id=" + rowv["id"], "Price" + (vip + 2), "");
                }
                else
                {
                    lbprice.Text = rowv["Price"].ToString();
                }
            }

            DropDownList DdlSize = (DropDownList)e.Item.FindControl("DdlSize");
            string dropSize = rowv["Size"].ToString();
            // A value of "S/M/L" gives three items inserted at 0, 1 and 2, which keeps their order
            // ahead of any items in the markup. An empty value gives one empty item.
            string[] sizes = dropSize.Split('/');
            for (int i = 0; i < sizes.Length; i++)
            {
                DdlSize.Items.Insert(i, new ListItem(sizes[i], sizes[i]));
            }

            DropDownList DdlColor = (DropDownList)e.Item.FindControl("DdlColor");
            string dropColor = rowv["Color"].ToString();
            string[] colors = dropColor.Split('/');
            for (int i = 0; i < colors.Length; i++)
            {
                DdlColor.Items.Insert(i, new ListItem(colors[i], colors[i]));
            }
        }
    }

    /// <summary>
    /// Runs for any command raised inside a row and performs the whole add-to-order flow.
    /// </summary>
    protected void ProductList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        model = new LanleTec.orders();
        Button btnPost = (Button)e.Item.FindControl("btnPost");
        DropDownList ddlSize = (DropDownList)e.Item.FindControl("DdlSize");
        DropDownList ddlColor = (DropDownList)e.Item.FindControl("DdlColor");
        TextBox tbor = (TextBox)e.Item.FindControl("txtCount");//订单数量
        HiddenField hf = (HiddenField)e.Item.FindControl("hfId");
        // hfId holds the product id; a value that is not a number makes Convert.ToInt32 throw.
        int id = Convert.ToInt32(hf.Value);
        // The order style joins the selected size and colour, such as "M/Red".
        string style = ddlSize.SelectedValue.ToString() + "/" + ddlColor.SelectedValue.ToString();
        if (gpublic.VerifyUserLogin())
        {
            string str = "";
            float paid = 0;
            DataSet dsprice = new DataSet();
            // Rows[0] below assumes the product id exists; with no row the lookup throws.
            dsprice = pro.GetList("*", "id=" + id, "");

            if (SessionOprate.SessionOprate.Shop == null)
            {
                paid = Convert.ToSingle(dsprice.Tables[0].Rows[0]["Price"].ToString());
            }
            else
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                if (grop.ExistsGrade(vip))
                {
                    paid = Convert.ToSingle(gpublic.GetMember("select * from price where id=" + id, "Price" + (vip + 2), ""));
                }
                else
                {
                    paid = Convert.ToSingle(dsprice.Tables[0].Rows[0]["Price"].ToString());
                }
            }

            int stock = Convert.ToInt32(dsprice.Tables[0].Rows[0]["Stock"].ToString());
            stock = stock == 0 ? 1 : stock;//判断商品剩余数
            // Quotes are doubled and a null username becomes empty before the name goes into the
            // queries below.
            string safeName = (SessionOprate.SessionOprate.Shop.username ?? "").Replace("'", "''");
            DataSet ds = new DataSet();
            ds = gpublic.GetList("select * from [user] where username='" + safeName + "'");
            // Creates a user row with gouwujifen 0 when none exists, so the lookup on the next
            // line always finds a value.
            if (!(ds.Tables[0].Rows.Count > 0))
            {
                gpublic.Execute("insert into [user] (username,gouwujifen) values('" + safeName + "',0)");
            }
            string getIntegral = gpublic.GetMember("select gouwujifen from [user] where username='" + safeName + "'", "gouwujifen", "");//得到用户的积分
            if (style.Trim() != "")
            {
                // Counts open orders for the same product and style whose Title is not the arrived
                // status and whose data equals this user's gouwujifen value.
                str = "select Title,id,paystatus,mid,username,addtime,data,proid from orders where Title<>'已到货' and proid=" + id + " and style='" + style.Replace("'", "''") + "' and data=" + getIntegral;
            }
            else
            {
                str = "select Title,style,paystatus,username,mid,addtime,data,proid from orders where Title<>'已到货' and proid=" + id + " and data=" + getIntegral;
            }
            DataSet dpro = new DataSet();
            dpro = gpublic.GetList(str);
            // When a match exists, the user is told to change the quantity in the cart and no
            // order is added.
            if (dpro.Tables[0].Rows.Count > 0)
            {
                Alert.AlertRedirect("敬请关注您购物车中已经存在相同商品名称、型号，修改购物车中已有的数量！", this.Page);
            }
            else
            {
                model = new LanleTec.orders();
                model.id = id;
                // A quantity that is not an integer makes Convert.ToInt32 throw a FormatException.
                model.productnum = Convert.ToInt32(tbor.Text.ToString());
                model.score = Convert.ToInt32(dsprice.Tables[0].Rows[0]["jifen"]);
                model.style = style;
                // The stored total is the unit price times the quantity; for example, 25.5 × 3 =
                // 76.5.
                model.paid = paid * Convert.ToInt32(tbor.Text.ToString());
                model.goods = "";
                // Stores the same gouwujifen value that the repeat check at the data column
                // compares against.
                model.detailid = Convert.ToInt32(getIntegral);
                model.username = SessionOprate.SessionOprate.Shop.username.ToString();
                ordbll.Add(model);
                Alert.AlertMsg("已成功加入您的购物车！", "ShoppingCart.aspx");
            }
        }
        else
        {
            Alert.AlertMsg("请注意：您还没有登录！", "Login.aspx");
            // Ends the request after the login alert so nothing after it runs.
            Response.End();
        }
    }
}
