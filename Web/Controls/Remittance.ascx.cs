/*
 * Lets a logged-in user report an offline remittance for a bill. Loading requires a logged-in user
 * and an id in the query string. On the first load the username label is filled and the payment
 * methods are bound to a list. On submit, the required fields are checked and a new remittance
 * record is stored with flag 0. The bill whose orderid comes from the "url" query value is then
 * set to flag 1 for this user.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using PririVel;
using LanleTec;


public partial class Controls_Remittance : System.Web.UI.UserControl
{
    /// <summary>
    /// 订单实体类
    /// </summary>
    LanleTec.bill bd;
    /// <summary>
    /// 账单业务类
    /// </summary>
    PririVel.bill bb = new PririVel.bill();
    /// <summary>
    /// 公共类实例化
    /// </summary>
    GetPublic gb = new GetPublic();
    /// <summary>
    /// 线下汇款中的用户名 
    /// </summary>
    public string UserName = "";
    PririVel.bg bgBll = new PririVel.bg();
    /// <summary>
    /// 登录验证与支付方式查询用的公共类
    /// </summary>
    GetPublic pub = new GetPublic();


    protected void Page_Load(object sender, EventArgs e)
    {
        // Users who are not logged in have the current URL stored under LoginForward and are sent
        // to the login page.
        if (pub.VerifyUserLogin())
        {
           UserName = SessionOprate.SessionOprate.Shop.username.ToString().Trim();
        }
        else
        {
            Session["LoginForward"] = Request.RawUrl;
            Response.Redirect("/Login.aspx");
            Response.End();
        }
        // Without an id, the user is told to choose a bill and is sent back to the arrearage page.
        if (string.IsNullOrEmpty(Request.QueryString["id"]))
        {
            Alert.AlertRedirect("请选择你要汇款的账单", this.Page);
            Response.Redirect("/User/arrearage.aspx"); 
        }
        if (!IsPostBack)
        {
           userName.Text = UserName;
           BillBind();
        }
    }
    /// <summary>
    /// 绑定支付方式
    /// </summary>
    public void BillBind() { 
        // Each method is listed with PaymentName as the shown text and PaymentID as the value that
        // is later stored on the record.
        DataSet ds = new DataSet();
         ds = pub.GetList("select PaymentID,PaymentName from payment");
         paymethord.DataSource = ds.Tables[0].DefaultView;
         paymethord.DataTextField = "PaymentName";
         paymethord.DataValueField = "PaymentID";
         paymethord.DataBind();
  }
    protected void InsertOrderNotice_Click(object sender, EventArgs e)
    {
        try
        {
            string msg = string.Empty;
            // Every empty field adds its own message, so one alert can report all three missing
            // fields together.
            if (this.remitname.Text.ToString().Trim() == "")
            {
                // The doubled backslashes keep \r\n as literal text inside the message string.
                msg = "汇款人姓名不能为空\\r\\n"; 
            }
            if (this.banknum.Text.ToString().Trim() == "")
            {
                msg += "汇款账号不能为空\\r\\n"; 
            }
            
            if (this.remitmoney.Text.ToString().Trim() == "")
            {
                msg += "汇款金额不能为空\\r\\n"; 
            }
            
            string url = Request.QueryString["url"].ToString().Trim();
            if (msg == string.Empty)
            {
                bd = new LanleTec.bill();
                bd.username = UserName;
                bd.sender = remitname.Text.ToString().Trim();
                bd.payment = banknum.Text.ToString();
                bd.tradenum = tradenum.Text.ToString();
                bd.addtime = remitdate.Text.ToString();
                // Text that is not a number makes Convert.ToDecimal throw, and that ends up in the
                // catch with the generic error alert.
                bd.money = Convert.ToDecimal(remitmoney.Text.ToString());
                bd.paymethord = paymethord.SelectedValue.ToString();
                bd.flag = 0;
                bb.Add(bd);
                // The order number is taken from the "url" query value, and the username is passed
                // as the @0 parameter, so only this user's bill is updated.
                this.gb.Execute("update `bill` set flag=1 where orderid=" + Convert.ToInt32(url) + " and username=@0", UserName);
               Response.Redirect("billsuccess.aspx");
            }
            else
            {
                Alert.AlertRedirect(msg, this.Page);
            }               
        }
        catch (Exception)
        {
            Alert.AlertRedirect("发生了不可预知的错误,请重新充值", this.Page);
        }
    }
}
