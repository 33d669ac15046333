/*
 * Signs a member in from a form with username, password and captcha fields. An empty field or a
 * wrong captcha ends in an alert. Otherwise, the MD5 hash of the password is checked by
 * user.Login, a one-day cookie is set, and the browser goes to the page saved in
 * Session["returnurl"], or to the profile page if none is saved.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;
using Alerts;
using SessionOprate;
using LoadTemplate;

public partial class Controls_VipLogin : System.Web.UI.UserControl
{
    private GetVar bll_var = new GetVar();
    private user bll = new user();
    private GetPublic bll_public = new GetPublic();
    private string preURL = string.Empty;
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void Login_Click(object sender, EventArgs e)
    {
        // Fields are checked in order, so only the first empty one is reported. The checks trim
        // the input, so a password made only of spaces counts as empty.
        if (UserName.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入用户名！", this.Page);
        }
        else if (PassWord.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入登录密码！", this.Page);
        }
        else if (Number.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入验证码！", this.Page);
        }
        else
        {
            // The password is hashed without trimming, and the hash, not the plain text, goes to
            // Login and into the cookie.
            string pass = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(PassWord.Text.ToString(), "MD5");
            //验证码只能用一次。
            object captcha = Session["captcha"];
            // Because the stored code is removed before the comparison, a wrong guess also uses it
            // up. A missing code, such as after the session has expired, fails the check, and the
            // comparison ignores case.
            Session.Remove("captcha");
            if (captcha != null && Number.Text.ToLower().Equals(captcha.ToString().ToLower()))
            {
                if (bll.Login(UserName.Text.ToString().Trim(), pass))
                {
                    HttpCookie cookie = new HttpCookie("ForumUser");
                    cookie.Values["username"] = UserName.Text.ToString().Trim();
                    cookie.Values["pwd"] = pass;
                    cookie.Expires = DateTime.Now.AddDays(1);
                    cookie.HttpOnly = true;
                    Response.Cookies.Add(cookie);
                    // The saved return URL is cleared once it is used, so a later login goes to
                    // the profile page.
                    if (Session["returnurl"] != null && Session["returnurl"].ToString() != string.Empty)
                    {
                        preURL = Session["returnurl"].ToString();
                        Session["returnurl"] = null;
                    }
                    else
                        preURL = "UserCenter.aspx?x=profile&url=profile";
                    Response.Redirect(preURL);
                }
                else
                {
                    Alert.AlertRedirect("您输入的用户名或登录密码有误,请重新填写！", this.Page);
                }
            }
            else
            {
                Alert.AlertRedirect("您输入的验证码有误，请重新输入！", this.Page);
            }
        }
    }
}
