/*
 * Renders a login box that shows either the login form or a logged-in summary, and handles logging
 * in and logging out. Each request restyles the panels from VerifyUserLogin, and only the first
 * request fills the member name, grade, cart total and item count through LoginBind. Login_Click
 * checks the fields and a one-time session captcha, then checks the MD5-hashed password, writes a
 * one-day "user" cookie and reloads the page. linkBut_OnClick clears the session member, expires
 * that cookie and goes to Login.aspx.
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
using LanleTec;
using SessionOprate;
using PririVel;
using DallaVo;
using LoadTemplate;

public partial class Controls_Login : System.Web.UI.UserControl
{
    GetVar gv = new GetVar();
    PririVel.user u = new PririVel.user();
    GetPublic gp = new GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Both branches prefix the template path to the image URL, so only the panel colours and
        // whether loginCont is shown depend on the login state.
        if (gp.VerifyUserLogin())
        {
            loginCont.Style.Add("display", "");
            login_Yz.Style.Add("background", "url(Images/slideUpDown_bg.gif) repeat-x top left #eee");
            login_Dl.Style.Add("background", "none repeat scroll 0 0 #FEFFE9");
            LoginImage.ImageUrl = gv.GetTem() + LoginImage.ImageUrl;
        }
        else
        {
            login_Yz.Style.Add("background", "none repeat scroll 0 0 #FEFFE9");
            login_Dl.Style.Add("background", "none repeat scroll 0 0 #FFFFFF");
            loginCont.Style.Add("display", "none");
            LoginImage.ImageUrl = gv.GetTem() + LoginImage.ImageUrl;
        }


        // The labels are filled only on the first request; postbacks do not recompute them here.
        if (!IsPostBack)
        {
            LoginBind();
        }

    }
    /// <summary>
    /// LoginBind 登录后显示的信息
    /// 功能：显示登录的会员信息
    /// </summary>
    public void LoginBind()
    {
        //用户名 用户会员级别 总共购物数 总共金额
        //取出当前登录会员用户名
        if (gp.VerifyUserLogin())
        {
            ShopUserName.Text = SessionOprate.SessionOprate.Shop.username;
            GradeName.Text = gp.GetMember("select c.title from uservip as c where c.id=" + SessionOprate.SessionOprate.Shop.vip, "c.title", "");
        }
        //购物数
        int ProCount = 0;
        float pricecount = 0;
        if (gp.VerifyUserLogin())
        {
            // The value from the open-cart query (statue=0) is used as the detail id on the next
            // line, so the total covers the detail rows of that one id.
            ProCount = gp.GetNumber("select detailid from [shoppingcart] where statue=0 and UserName='" + EscapeSql(SessionOprate.SessionOprate.Shop.username) + "' order by detailid desc", "", "");
            DataSet myds = new DataSet();
            myds = gp.GetList("select productnum,price from [detail] where id=" + ProCount + "");
            foreach (DataRow row in myds.Tables[0].Rows)
            {
                // The price is converted to a whole number before GetVipPrice; if that returns 90
                // and productnum is 3, then 270 is added to the total.
                float p = gp.GetVipPrice(Convert.ToInt32(row["price"]));
                p *= Convert.ToInt32(row["productnum"]);
                pricecount += p;
            }
        }
        // Stays "0" when no user is logged in, because the summing block is skipped.
        TotalPrice.Text = Convert.ToString(pricecount);//总共金额
        int pronum = 0;
        if (gp.VerifyUserLogin())
        {
            // Sums productnum over every detail row of the user, not only the current cart.
            pronum = gp.GetNumber("select sum([productnum]) from [detail] where username='" + EscapeSql(SessionOprate.SessionOprate.Shop.username) + "'", "", "");
        }
        ProNum.Text = Convert.ToString(pronum);
    }
    /// <summary>
    /// Login_Click 登录点击事件
    /// </summary>
    protected void Login_Click(object sender, EventArgs e)
    {

        // The fields are checked in order and the first empty one shows its alert; no login is
        // tried.
        if (UserName.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入用户名！", this.Page);
        }
        else if (PassWord.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入密码！", this.Page);
        }
        else if (Number.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入验证码！", this.Page);
        }
        else
        {
            string PassWords = FormsAuthentication.HashPasswordForStoringInConfigFile(PassWord.Text.ToString(), "MD5");//MD5加密密码
            //验证码只能用一次。
            object checkCode = Session["CheckCode"];
            // The code is removed before it is compared, so a wrong entry also uses it up and the
            // next try needs a new image.
            Session.Remove("CheckCode");
            // The comparison ignores case, but the typed code is not trimmed.
            if (checkCode != null && Number.Text.ToLower().Equals(checkCode.ToString().ToLower()))
            {
                if (u.Login(UserName.Text.ToString().Trim(), PassWords))
                {
                    // The cookie keeps the trimmed name and the hashed password for one day and is
                    // HttpOnly; the redirect to RawUrl reloads the same page as a fresh request,
                    // so Page_Load shows the logged-in view.
                    HttpCookie cookie = new HttpCookie("user");
                    cookie.Values["uName"] = UserName.Text.ToString().Trim();
                    cookie.Values["uPassWord"] = PassWords;
                    cookie.Expires = DateTime.Now.AddDays(1);
                    cookie.HttpOnly = true;
                    Response.Cookies.Add(cookie);
                    Response.Redirect(Request.RawUrl);
                }
                else
                {
                    Alert.AlertRedirect("用户名或密码错误或所登录的用户非文章录入员！", this.Page);
                }
            }
            else
            {
                Alert.AlertRedirect("验证码错误！", this.Page);
            }
        }

    }
    /// <summary>
    /// 退出登录
    /// </summary>
    protected void linkBut_OnClick(object sender, EventArgs e)
    {
        SessionOprate.SessionOprate.Shop = null;
        // Giving the cookie a past expiry makes the browser drop it.
        Response.Cookies["user"].Expires = DateTime.Now.AddDays(-1);
        Response.Redirect("Login.aspx");
    }

    /// <summary>
    /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
    /// becomes O''Neil; null is returned unchanged.
    /// </summary>
    private static string EscapeSql(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
}
