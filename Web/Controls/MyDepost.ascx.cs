/*
 * Lists the signed-in user's deposit records. Page_Load checks the login first. A visitor who is
 * not signed in has the current URL saved in Session["returnurl"] and is sent to Login.aspx; the
 * login control reads that key back after a good login. For a signed-in user, the username comes
 * from the shop session, and on first load the repeater is bound to that user's committed
 * deposits, newest first.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;
using SessionOprate;
using Wuqi.Webdiyer;

public partial class Controls_MyDepost : System.Web.UI.UserControl
{
    private deposit bll = new deposit();
    public string UserName = "";
    private PririVel.GetPublic bll_public = new PririVel.GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (bll_public.VerifyUserLogin() == true)
        {
            UserName = SessionOprate.SessionOprate.Shop.username;
        }
        else
        {
            Session["returnurl"] = Request.RawUrl;
            Response.Redirect("Login.aspx");
            Response.End();
        }
        if (!IsPostBack)
        {
            MyDepostBind(UserName);
        }

    }
    public void MyDepostBind(string UserName)
    {
        DataSet ds = new DataSet();
        // Quotes in the username are doubled before it goes into the filter, so O'Neil becomes
        // O''Neil. iscommit<>0 keeps only committed rows.
        ds = bll.GetList("and username='" + (UserName ?? "").Replace("'", "''") + "' and iscommit<>0", "depdate desc");
        MyDepostList.DataSource = ds.Tables[0].DefaultView;
        MyDepostList.DataBind();
    }

    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        MyDepostBind(UserName);
    }
}
