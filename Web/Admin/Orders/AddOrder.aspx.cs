/*
 * Guards the add-order admin page: each load checks the login through GetPublic and, if that
 * fails, alerts and redirects to the admin login page.
 */
using System;
using System.Web;
using System.Web.UI;
using LanleTec;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DallaVo;
using LoadTemplate;
using System.Web.Security;
using PririVel;
public partial class Admin_Orders_AddOrder : System.Web.UI.Page
{
    GetPublic ge = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!ge.VerifyLogin())
        {
            Alert.AlertMsg("请先登录！", "/Admin/Login.aspx");
        }
    }
}
