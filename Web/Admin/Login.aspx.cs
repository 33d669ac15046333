/*
 * Checks the admin login form: each empty field gets its own alert, then the one-time validation
 * code is checked, then bll.Login is called with the trimmed user name and an MD5 hash of the
 * password. On success the name and hash go into the HttpOnly cookie QXmanCook for one day, and
 * the browser is redirected to Default.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_LoginBak : System.Web.UI.Page
{
    PririVel.admin bll = new PririVel.admin();
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Login_Click(object sender, ImageClickEventArgs e)
    {
        //判断输入内容的合法性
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
            // The same hex digest is passed to bll.Login and written to the cookie.
            string pass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(PassWord.Text.ToString(), "MD5");
            //验证码只能用一次。
            object validationCode = Session["ValidationCode"];
            // The code is removed before the comparison, so each code serves one attempt, whether
            // it succeeds or fails. A missing session value fails the check.
            Session.Remove("ValidationCode");
            if (validationCode != null && Number.Text.ToLower().Equals(validationCode.ToString().ToLower()))//比对验证码，大小写不明感
            {
                if (bll.Login(UserName.Text.ToString().Trim(), pass))  //是否可以登录
                {
                    //设置登陆过期时间
                    HttpContext.Current.Session.Timeout = 999;
                    // The session timeout is set to 999 minutes alongside this one-day cookie.
                    HttpCookie Cookie1 = new HttpCookie("QXmanCook");
                    Cookie1.Values["AdminName"] = UserName.Text.ToString();
                    Cookie1.Values["AdminPass"] = pass;
                    Cookie1.Expires = System.DateTime.Now.AddDays(1);
                    Cookie1.HttpOnly = true;
                    Response.Cookies.Add(Cookie1);
                    Response.Redirect("Default.aspx");

                }
                else
                {
                    Alert.AlertRedirect("用户名或密码错误！", this.Page);
                }
            }

            else 
            {
                Alert.AlertRedirect("验证码错误！", this.Page);
            }
        }

    }
}
