using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;
using LoadTemplate;
using SessionOprate;

public class Controls_Header : System.Web.UI.UserControl
{
    protected HtmlGenericControl loginDiv;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            if (SessionOprate.SessionOprate.Shop == null)
                this.loginDiv.InnerHtml = "<a href='Login.aspx'>登录&nbsp;</a>&nbsp;<a href='Regual.aspx'>注册&nbsp;</a>";
            else
                this.loginDiv.InnerHtml = "<a href='UserCenter.aspx?x=profile&url=profile'>会员中心&nbsp;</a>&nbsp;<a href='Login.aspx'>退出&nbsp;</a>";
        }
    }
    protected void linkBut_OnClick(object sender, EventArgs e)
    {
        SessionOprate.SessionOprate.Shop = null;
    }
}
