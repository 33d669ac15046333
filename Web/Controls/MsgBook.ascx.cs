using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;
using DallaVo;
using LanleTec;
using System.Web.SessionState;
using System.Web.ClientServices.Providers;
using System.Web.Profile;
using System.Web.Services;
using System.Web.Script.Serialization;

public class Controls_MsgBook : System.Web.UI.UserControl
{
    protected Label MsgBook;
    private GetPublic getp = new GetPublic();
    public string UserName = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        if (getp.VerifyUserLogin())
        {
            UserName = SessionOprate.SessionOprate.Shop.username;
        }
        else
        {
            // The sign-in page can read this to send the visitor back to the same address
            // afterwards.
            Session["returnUrl"] = Request.RawUrl;
            Response.Redirect(Lang.ShopBuyaskforwardlogin);
            // Ending the response stops processing here, so the message lookup below never runs
            // for a visitor who is not signed in.
            Response.End();
            
        }
        if (!IsPostBack)
        { 
            // A null name becomes empty, and each single quote is doubled so the name stays inside
            // the quoted SQL literal.
            string safeUserName = (UserName ?? "").Replace("'", "''");
            MsgBook.Text = getp.GetMember("select MsgBook from Elmevex_User where username='" + safeUserName + "'", "MsgBook", "已阅");
        }
    }
}
