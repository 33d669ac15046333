/*
 * Lets the current user change their password. Page_Load works out the user name on every request,
 * before the click handler runs. It uses the shop login first, then Session["UserName"], and
 * otherwise redirects to Login.aspx. UpdatePwd_Click compares MD5 hashes, saves the new hash and
 * clears the shop session so the user has to log in again.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Alerts;
using LanleTec;
using PririVel;

public partial class Controls_UpdatePassWord : System.Web.UI.UserControl
{
    public string UserName = "";
    GetPublic publicBll = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (publicBll.VerifyUserLogin())
        {
            UserName = SessionOprate.SessionOprate.Shop.username;
        }
        else
        {
            if (Session["UserName"] != null)
            {
                UserName = Session["UserName"].ToString().Trim();
            }
            else
            {
                // The current URL is saved so the login page can return here.
                Session["RedirectLink"] = Request.RawUrl;
                Response.Redirect("Login.aspx");
                Response.End();
            }
        }
        if (!IsPostBack)
        {
            username.Value = UserName;
        }
    }
    protected void UpdatePwd_Click(object sender, EventArgs e)
    {
        string safeUserName = UserName.Replace("'", "''");
        string oldpassword = publicBll.GetMember("select * from [user] where username='" + safeUserName + "'","password","");;
        string passwords = FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.ToString(), "md5");
        string passwords1 = FormsAuthentication.HashPasswordForStoringInConfigFile(password1.Text.ToString(), "md5");
        //首先判断老密码是否正确 打开数据库验证 如果不对返回
        if (oldpassword != passwords)//如果密码不正确
        {
            Alert.AlertRedirect("旧密码填写不正确，请重新填写！。", this.Page);
        }
        else
        {
            publicBll.Execute("update [user] set password='" + passwords1 + "'" + " where userName='" + safeUserName + "'");
            //退出登录 重新登录
            SessionOprate.SessionOprate.Shop = null;
            Alert.AlertMsg("恭喜您密码修改成功，您需要重新登录才能生效！", "Login.aspx?Action=ReLogin");
        }

    }
}
