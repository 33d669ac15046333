/*
 * Shows the logged-in member's shopping cart. Page_Load takes the user name from the shop session,
 * or sends the visitor to Login.aspx with the current URL saved. The first load binds the member's
 * order rows with number>0 to CartList and prefixes the template directory to the button images.
 * Each bound row looks up its product in sortsinfo by sortid to fill links, picture, name, model
 * and price. The command handler deletes a row and then rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LoadTemplate;
using PririVel;
using LanleTec;
using Alerts;

public partial class Controls_ShoppingCart : System.Web.UI.UserControl
{
    private GetPublic getPublic = new GetPublic();
    private PririVel.orders ordersBll = new PririVel.orders();
    private PririVel.grpclass gradeBll = new PririVel.grpclass();//vip等级判断
    /// <summary>
    /// This stays "" unless VerifyUserLogin succeeds; the queries and the delete use it.
    /// </summary>
    public string UserName = "";//用户名
    private GetVar getVar = new GetVar();
    protected void Page_Load(object sender, EventArgs e)
    {        
        #region 判断是否登录        
        if (getPublic.VerifyUserLogin())
        {
            //判断是否已经登录
            UserName = SessionOprate.SessionOprate.Shop.username;
        }
        else
        {
            //返回到上次页面
            Response.Redirect("Login.aspx", false);
            Session["returnurl"] = Request.RawUrl;
            Response.End();
        }
        #endregion
        if (!IsPostBack)
        {
            CartListBind(UserName);
            ImageBind();
        }

    }
    public void ImageBind()
    {      
        string templateDir = getVar.GetTem();
        // The prefixed ImageUrl persists in view state, so this runs only on the first load;
        // calling it again would prepend the directory a second time.
        btn_shopping.ImageUrl = templateDir + btn_shopping.ImageUrl;
        btn_order.ImageUrl = templateDir + btn_order.ImageUrl;
    }
    public void CartListBind(string UserName)
    {
        // A null name becomes "". Single quotes are doubled so the name fits inside the quoted SQL
        // literals below; for example, O'Neil becomes O''Neil.
        string safeName = (UserName ?? "").Replace("'", "''");
        //取出用户对应等级
        string categoryid = getPublic.GetMember("select categoryid from member where userName='" + safeName + "'", "userName", "cache720");
        //取出用户VIP等级
        int grade = getPublic.GetNumber("select vip from member where userName='" + safeName + "'", "userName", "cache720");
        DataSet ds = new DataSet();
        // Only rows with number>0 for this user are listed, so lines with zero or negative
        // quantity stay hidden.
        ds = ordersBll.GetList("categoryid=" + categoryid, " number>0 and userName='" + safeName + "'");
        CartList.DataSource = ds.Tables[0].DefaultView;
        CartList.DataBind();
    }

    protected void CartList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView row = (DataRowView)e.Item.DataItem;
            DataSet goods = new DataSet();
            // When no sortsinfo row matches, none of the item's controls are touched and they keep
            // their markup defaults.
            goods = getPublic.GetList("select sortssmallname,sortsid,sortspic,sortsname,editor from sortsinfo where  sortssmallname=" + row["sortid"]);
            if (goods != null && goods.Tables[0].Rows.Count > 0)
            {
                HyperLink goodslist = (HyperLink)e.Item.FindControl("goodslist");
                goodslist.NavigateUrl = "~/Product.aspx?ID=" + row["sortid"];//商品详细
                HyperLink ProductName = (HyperLink)e.Item.FindControl("goodslist1");
                ProductName.NavigateUrl = "~/Product.aspx?ID=" + row["sortid"];//商品详细
                
                //生成商品链接
                ProductName.ToolTip = goods.Tables[0].Rows[0]["sortsname"].ToString();
                Image Image2 = (Image)e.Item.FindControl("Image2");
                Image2.ImageUrl = goods.Tables[0].Rows[0]["sortspic"].ToString();
                Label Label1 = (Label)e.Item.FindControl("Label1");
                Label1.Text = goods.Tables[0].Rows[0]["sortsname"].ToString();
                Label Label5 = (Label)e.Item.FindControl("Label5");
                Label5.Text = "型号：" + goods.Tables[0].Rows[0]["editor"].ToString() + "";

                Label Price = (Label)e.Item.FindControl("Price");
                int vip = SessionOprate.SessionOprate.Shop.vip;
                // The price column depends on the session's vip value, not on the grade read in
                // CartListBind.
                bool issuccess = gradeBll.ExistsGrade(vip);
                if (issuccess)
                {
                    // The column name is "vip" plus vip+2; for example, vip 1 reads column vip3
                    // from the first matching sortsinfo row, cached under "cache180".
                    Price.Text = "￥" + getPublic.GetMember("select * from sortsinfo where sortssmallname=" + row["sortid"], "vip" + (vip + 2) + "", "cache180") + "元";//ShopPrice
                }
                else
                {
                    // When the grade is not found, the price stored on the order row is shown
                    // instead.
                    Price.Text = "￥" + row["Price"].ToString() + "元";//ShopPrice
                }
            }
        }
    }

    protected void CartList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        LinkButton btnOpearteCategory = (LinkButton)e.Item.FindControl("btnOpearteCategory");
        // The action is picked from the button's visible text, not e.CommandName; only the text 删除
        // leads to a delete.
        string CommandName = btnOpearteCategory.Text.ToString().Trim();
        switch (CommandName)
        {
            case "删除":
                {
                    HiddenField IdToDelete = (HiddenField)e.Item.FindControl("IdToDelete");
                    ordersBll.Delete(Convert.ToInt32(IdToDelete.Value), UserName);
                    break;
                }

        }
        // The message and the rebind run after the switch for any command, including ones that
        // matched no case.
        Alert.AlertRedirect("删除成功!", this.Page);
        CartListBind(UserName); 
    }

    
}
