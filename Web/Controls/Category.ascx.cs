using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Wuqi.Webdiyer;
using PririVel;
using LanleTec;
using LoadTemplate;
using SessionOprate;

public class Controls_Category : System.Web.UI.UserControl
{
    protected HyperLink ClassName;
    protected Label SortsName;
    protected System.Web.UI.WebControls.Image ProImage;
    protected Repeater ProductList;
    protected AspNetPager Pager;

    PririVel.product BanProduct = new PririVel.product();
    GetPublic PublicMethod = new GetPublic();
    PririVel.grpclass gclass = new PririVel.grpclass();
    GetVar GVar = new GetVar();
    public int CateID = 0;
    public string StrWhere = "";
    public string StrTeam = "";
    LanleTec.orders myorder;
    PririVel.orders bllOrder = new PririVel.orders();
    protected void Page_Load(object sender, EventArgs e)
    {
        CateID = Convert.ToInt32(Request.QueryString["id"].ToString());
        if (!IsPostBack)
        {
            ProImageBind(CateID);
            ProListBind(CateID);
        }
    }
    public void ProImageBind(int CateID)
    { 
       //直接定义大类名
        string CateName = PublicMethod.GetMember(" select classname from category where classid=" + CateID, "classname", PublicMethod.ConnectionString);
        ClassName.Text = CateName;
        SortsName.Text = CateName;
        ProImage.ImageUrl = GVar.GetTem() + ProImage.ImageUrl;
    }
    public void ProListBind(int CateID)
    {
        DataSet DS = new DataSet();
        //判断是什么类型登录
        if (SessionOprate.SessionOprate.Shop == null)
        {
            //判断是游客时，限制游客会员1的价格。
            StrTeam = "Price1";
        }
        else
        {
            //会员时，查找出所属级别。
            int vip = SessionOprate.SessionOprate.Shop.vip;
            StrTeam = "Price" + (vip+2) + "";
        }
        //根据字段显示什么级价格
        DS = BanProduct.GetList("", "SortID="+CateID,"");
        Pager.RecordCount = DS.Tables[0].Rows.Count;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = DS.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;
        //信息列表
        ProductList.DataSource = pds;
        ProductList.DataBind();
    }
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        ProListBind(CateID);
    }
    private static string CarTableName(string username)
    {
        return "ShopCarBuy" + (username ?? "");
    }
    private static string CarTable(string username)
    {
        return "[" + CarTableName(username).Replace("]", "]]") + "]";
    }
    protected void ProductList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // 在产品数据绑定期间 
        if ( e.Item.ItemType == ListItemType.Item ||e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            Label Price = (Label)e.Item.FindControl("Price");
            Label Subject = (Label)e.Item.FindControl("PriceSubject");
            if (Subject.Text.ToString().Length > 8)
            {
                Subject.Text = Subject.Text.Substring(0, 8) + "..";
            }
            //判断登录从表里读出价格
            if (SessionOprate.SessionOprate.Shop == null)
            {
                //判断是游客时，限制游客会员1的价格。
                Price.Text = rowv["Price1"].ToString();
            }
            else
            {
                //会员时，查找出所属级别。
                int vip = SessionOprate.SessionOprate.Shop.vip;
                Price.Text = rowv["Price" + (vip + 2) + ""].ToString();
            }
            //绑定下拉菜单
            DropDownList ddlSize = (DropDownList)e.Item.FindControl("ddlSize");
            //尺寸
            string[] size = rowv["Size"].ToString().Split('/');
            for (int i = 0; i < size.Length; i++)
            {
                ddlSize.Items.Insert(i, new ListItem(size[i], size[i]));
            }
            DropDownList ddlColor = (DropDownList)e.Item.FindControl("ddlColor");
            //颜色
            string[] color = rowv["Color"].ToString().Split('/');
            for (int i = 0; i < color.Length; i++)
            {
                ddlColor.Items.Insert(i, new ListItem(color[i], color[i]));
            }
        }
    }
    /// <summary>
    /// 压进购物车
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    protected void ProductList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        myorder = new LanleTec.orders();
        Button myID = (Button)(e.Item.FindControl("CarBuy")); 
        //大小颜色
        DropDownList ddlSize = (DropDownList)(e.Item.FindControl("ddlSize")); 
        DropDownList ddlColor = (DropDownList)(e.Item.FindControl("ddlColor")); 
        //购买数量
        TextBox qty = (TextBox)(e.Item.FindControl("txtqty"));
        //获取ID
        HiddenField MyHiddenID = (HiddenField)(e.Item.FindControl("HiddenID"));
        int Myid = Convert.ToInt32(MyHiddenID.Value);
        //两个下拉框的val
        string MySize = ddlSize.SelectedValue.ToString()+"/"+ddlColor.SelectedValue.ToString();;
        //得到价格，计算利润。
        if (PublicMethod.VerifyUserLogin())
        {
            string selectdis = "";
            float dissprice = 0;
            DataSet DisDS = new DataSet();
            int vip = SessionOprate.SessionOprate.Shop.vip;
            //根据用户返回相应的字段
            DisDS = BanProduct.GetList("Commission" + (vip + 2) + ",Score", "id="+Myid+"","");
            if (DisDS.Tables[0].Rows[0]["Commission" + (vip + 2) + ""].ToString().Trim()=="")
            {
                dissprice = 0;
            }
            else
            {
                dissprice =Convert.ToSingle(DisDS.Tables[0].Rows[0]["Commission" + (vip + 2) + ""].ToString());
            }
            int Score = Convert.ToInt32(DisDS.Tables[0].Rows[0]["Score"].ToString());
            //购物车里生成订单
            DataSet ClassDS = new DataSet();
            //判断数据库是否有ShopCarBuy表，没有，创建
            ClassDS = PublicMethod.GetList("select * from [information_schema].[tables] where [Table_Name]='" + CarTableName(SessionOprate.SessionOprate.Shop.username).Replace("'", "''") + "' ");
            if (!(ClassDS.Tables[0].Rows.Count > 0))
            {
                PublicMethod.Execute("create table " + CarTable(SessionOprate.SessionOprate.Shop.username) + "(id int primary key identity (1,1) not null,productid int,productnum int,score int, style nvarchar(50),paid decimal(8, 2),goods nvarchar(255))");
            }
            //判断是否有该订单存在，有，直接返回购物提示。没有，创建新添加。
            string memberId = PublicMethod.GetMember("SELECT min([id]) as CountId FROM [user] where username='" + SessionOprate.SessionOprate.Shop.username.Replace("'", "''") + "'", "CountId", PublicMethod.ConnectionString);
            string sql;
            if (MySize.Trim() != "")
            {
                sql = "SELECT * FROM orders where productid=" + Myid + " and style='" + MySize.Replace("'", "''") + "' and state=0 and DetailID=" + memberId + "";
            }
            else
            {
                sql = "SELECT * FROM orders where productid=" + Myid + "  and state=0 and DetailID=" + memberId + "";
            }

            DataSet sDS = new DataSet();
            sDS = PublicMethod.GetList(sql);
            if (sDS.Tables[0].Rows.Count > 0)
            {
                Alert.AlertRedirect("该订单已在购物车", this.Page);
            }
            else
            {
                //压进购物车
                myorder = new LanleTec.orders();
                myorder.id = Myid;
                myorder.productnum = Convert.ToInt32(qty.Text.ToString());
                myorder.score = Convert.ToInt32(DisDS.Tables[0].Rows[0]["Score"]);
                myorder.style = MySize;
                myorder.paid =  dissprice * Convert.ToInt32(qty.Text.ToString());
                myorder.goods ="";
                myorder.detailid = Convert.ToInt32(memberId);
                myorder.username = SessionOprate.SessionOprate.Shop.username.ToString();
                bllOrder.Add(myorder);
                
                //跳到购物车页面：
                Response.Redirect("ShoppingCart.aspx");
            }
        }
        else
        {
            Alert.AlertMsg("对不起，您还登录，没有购物权限.", "Default.aspx");
            Response.End();
        }
    }
}
