/*
 * Renders a product detail page and handles the review and add-to-cart buttons. On first load it
 * runs ProductBind, which fills the product fields and then calls RelatedsProductBind; ReviewsBind
 * runs after that, and Relateds_ItemDataBound sets a price on each related row. ProductBind stores
 * the product id in the ID hidden field, and both button handlers read it back on postback. The
 * logged-in shop user's vip value picks which PriceN column is shown and charged, and a missing
 * session user means the plain Price column.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Alerts;
using PririVel;
using LanleTec;

public partial class Controls_ProductXj : System.Web.UI.UserControl
{
    GetPublic publicBll = new GetPublic();
    PririVel.product productBll = new PririVel.product();
    public string Content = "";
    public string P_Price = "";
    PririVel.grpclass grpclassBll = new PririVel.grpclass();
    LanleTec.orders orderModel;
    PririVel.orders ordersBll = new PririVel.orders();
    public int ProID = 0;
    public int ProNum = 0;
    public string Style = "";
    public string Action = "";
    public string IsNo = "";
    PririVel.review reviewBll = new PririVel.review();
    protected void Page_Load(object sender, EventArgs e)
    {

        // TryParse leaves 0 on bad input, and ID is then rewritten from the parsed number, so "12"
        // stays "12" while "abc" or "12x" becomes "0" before it is put into any query text.
        string ID = Request.QueryString["ID"];
        int productId;
        int.TryParse(ID, out productId);
        ID = productId.ToString();
        // Binding runs only on the first request; postbacks keep the controls' state, so the
        // dropdowns are not filled twice.
        if (!IsPostBack)
        {
            ProductBind(ID);
            ReviewsBind(ID);
        }
    }
    public void ReviewsBind(string ID)
    {
        DataSet dataset = new DataSet();
        // Reviews come newest first (highest id first), and the row count is shown as the review
        // total.
        dataset = reviewBll.GetList("SELECT * from review where productids=" + ID + " ORDER BY id DESC");
        ReviewNum.Text = dataset.Tables[0].Rows.Count.ToString();
        this.Reviews.DataSource = dataset.Tables[0].DefaultView;
        this.Reviews.DataBind();
    }
    public void RelatedsProductBind(string sortsid, string ID)//同类推荐
    {
        DataSet dataset = new DataSet();
        //同类推荐
        dataset = productBll.GetProList("top 5 *", " and sortsid=" + sortsid + " and id<>" + ID, "order by id desc");
        foreach (System.Data.DataRow dr in dataset.Tables[0].Rows)
        {
            // Prices build up with a trailing separator, so prices 10 and 20 give "10/20/".
            P_Price += dr["Price"].ToString() + "/";
        }
        Relateds.DataSource = dataset.Tables[0].DefaultView;
        Relateds.DataBind();
    }
    public void ProductBind(string ID)
    {
        DataSet dataset = new DataSet();
        // Reaching the else branch requires a null DataSet or zero rows; either case sends the
        // visitor to Sorts.aspx.
        dataset = productBll.GetList("*", "id=" + ID, "");
        if (dataset != null && dataset.Tables[0].Rows.Count > 0)
        {
            // The control field ID hides the parameter of the same name here; storing the id in it
            // lets AddReview_Click and AddCat_Click recover it on postback.
            this.ID.Value = ID;

            proName.Text = dataset.Tables[0].Rows[0]["Name"].ToString();
            proBrand.Text = dataset.Tables[0].Rows[0]["Brand"].ToString();
            Introduce.Text = dataset.Tables[0].Rows[0]["introduce"].ToString();
            proIntro.Text = dataset.Tables[0].Rows[0]["SomeIntro"].ToString() + "...";
            proGrade.Text = dataset.Tables[0].Rows[0]["Grade"].ToString();
            proPrice.Text = dataset.Tables[0].Rows[0]["Price"].ToString();
            ShowImage.ImageUrl = dataset.Tables[0].Rows[0]["ProPicture"].ToString();
            if (SessionOprate.SessionOprate.Shop == null)//没有登录的显示默认价格
            {
                this.RealPrice.Text = dataset.Tables[0].Rows[0]["Price"].ToString();
            }
            else
            {
                //正常情况 为用户组1的价格字段 否则为实际登录用户组的价格字段
                int vip = SessionOprate.SessionOprate.Shop.vip;
                // The column name is offset from vip by two, so vip 0 reads Price2 and vip 1 reads
                // Price3.
                this.RealPrice.Text = dataset.Tables[0].Rows[0]["Price" + (vip + 2)].ToString();
            }
            string colorStr = dataset.Tables[0].Rows[0]["Color"].ToString();
            string[] colorArr = colorStr.Split('/');
            for (int i = 0; i < colorArr.Length; i++)
            {
                // Each '/' separated part becomes one item, inserted at its own index, so
                // "Red/Blue" adds Red at 0 and Blue at 1. An empty column still yields one empty
                // item.
                Color.Items.Insert(i, new ListItem(colorArr[i], colorArr[i]));
            }
            string SizeStr = dataset.Tables[0].Rows[0]["Size"].ToString();
            string[] SizeArr = SizeStr.Split('/');
            for (int i = 0; i < SizeArr.Length; i++)
            {
                Size.Items.Insert(i, new ListItem(SizeArr[i], SizeArr[i]));
            }
            //产品参数
            proDetail.Text = dataset.Tables[0].Rows[0]["Detail"].ToString();
            proContent.Text = dataset.Tables[0].Rows[0]["Content"].ToString();
            // The category name is looked up by sortid, and the subcategory name in the next
            // lookup by sortsid.
            ClassName.Text = publicBll.GetMember("select * from category where id=" + dataset.Tables[0].Rows[0]["sortid"].ToString(), "name", "");
            ClassName.NavigateUrl = "";
            ChildName.Text = publicBll.GetMember("select * from sorts where id=" + dataset.Tables[0].Rows[0]["sortsid"].ToString(), "name", "");
            ChildName.NavigateUrl = "";
            ThisName.Text = dataset.Tables[0].Rows[0]["Name"].ToString();
            //调用同类推荐
            RelatedsProductBind(dataset.Tables[0].Rows[0]["sortsid"].ToString(), dataset.Tables[0].Rows[0]["id"].ToString());
        }
        else
        {
            Response.Redirect("Sorts.aspx");
        }
    }
    protected void Relateds_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items carry no data row, so only data items get a price.
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            System.Data.DataRowView rowv = (System.Data.DataRowView)e.Item.DataItem;
            Label P_Price = (Label)e.Item.FindControl("P_Price");
            if (SessionOprate.SessionOprate.Shop == null)//没有登录的显示默认价格
            {
                P_Price.Text = rowv["Price"].ToString();
            }
            else
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                P_Price.Text = rowv["Price" + (vip + 2)].ToString();
            }
        }
    }
    protected void AddReview_Click(object sender, EventArgs e)//发表评论
    {
        if (ReviewContent.Text.Trim() == "")
        {
            Alert.AlertRedirect("请填写评论内容！", this.Page);
            return;
        }
        // The id comes back from the hidden field set in ProductBind; a visitor who is not logged
        // in is stored under the fixed guest name.
        reviewBll.Add(System.Convert.ToInt32(ID.Value), publicBll.VerifyUserLogin() ? SessionOprate.SessionOprate.Shop.username : "游客", ReviewContent.Text.Trim());
        Alert.AlertMsg("评论成功！", Request.RawUrl);
    }
    protected void AddCat_Click(object sender, EventArgs e)//加入购物车
    {

        // Visitors who are not logged in are sent to Default.aspx and nothing is written.
        if (publicBll.VerifyUserLogin())//判断是否登录
        {
            ProID = System.Convert.ToInt32(ID.Value);
            // Convert.ToInt32 throws on non-numeric quantity text.
            ProNum = System.Convert.ToInt32(ProductNum.Text);
            // Style joins the selected colour and size, for example "Red|L".
            Style = Color.SelectedValue + "|" + Size.SelectedValue;
            string search = "";
            float salerprice = 0;
            DataSet dataset = new DataSet();
            //得到每个不同用户的价格
            int vip = SessionOprate.SessionOprate.Shop.vip;
            dataset = productBll.GetList("Price" + (vip + 2) + ",Score", "id=" + ProID, "");
            // A blank price in the user's price column is treated as 0; otherwise it is parsed as
            // a float.
            if (dataset.Tables[0].Rows[0]["Price" + (vip + 2) + ""].ToString().Trim() == "")
            {
                salerprice = 0;
            }
            else
            {
                salerprice = System.Convert.ToSingle(dataset.Tables[0].Rows[0]["Price" + (vip + 2) + ""].ToString());
            }
            int score = System.Convert.ToInt32(dataset.Tables[0].Rows[0]["Score"].ToString());

            // Apostrophes are doubled so the name fits inside the quoted SQL literals below.
            string safeUserName = SessionOprate.SessionOprate.Shop.username.Replace("'", "''");
            //查询购物车表中是否有此用户 如果没有增加
            DataSet userset = new DataSet();
            userset = publicBll.GetList("select * from grpcart where userid='" + safeUserName + "'");
            // Each user gets one grpcart row, created with usageid 0 and conid 4. Its id then
            // scopes the order lookup through goods and becomes detailid on the new order.
            if (!(userset.Tables[0].Rows.Count > 0))
            {
                publicBll.Execute("insert into grpcart(userid,usageid,conid)values('" + safeUserName + "',0,4)");
            }
            string userid = publicBll.GetMember("select * from grpcart where userid='" + safeUserName + "' and usageid=0", "id", "");//得到卡号ID

            if (Style.Trim() != "")
            {
                search = "select * from orders where productid=" + ProID + " and style='" + Style.Replace("'", "''") + "' and goods=" + userid;
            }
            else
            {
                search = "select * from orders where productid=" + ProID + " and goods=" + userid;
            }

            DataSet set = new DataSet();
            set = publicBll.GetList(search);
            // A row with the same product, style and cart id is rejected, so repeating a colour
            // and size pair does not add a second line.
            if (set.Tables[0].Rows.Count > 0)
            {
                Alert.AlertRedirect("您添加的产品属性已经存在，请您点击购物车修改！", this.Page);
            }
            else
            {
                //增加到订单表中
                orderModel = new LanleTec.orders();
                orderModel.id = ProID;
                orderModel.productnum = ProNum;
                orderModel.score = System.Convert.ToInt32(dataset.Tables[0].Rows[0]["Score"]);
                orderModel.style = Style;
                // paid is the unit price times the quantity, so 12.5 × 3 = 37.5.
                orderModel.paid = salerprice * ProNum;
                orderModel.goods = "";
                orderModel.detailid = System.Convert.ToInt32(userid);
                orderModel.username = SessionOprate.SessionOprate.Shop.username.ToString();
                ordersBll.Add(orderModel);
                Alert.AlertMsg("恭喜您添加购物车成功！", "ShoppingCart.aspx");
                // Response.End stops any further page output once the alert script has been
                // written.
                Response.End();
            }
        }
        else
        {
            Alert.AlertMsg("请您登录后在添加，谢谢！", "Default.aspx");
            Response.End();
        }
    }
}
