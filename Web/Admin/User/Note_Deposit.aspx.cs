/*
 * Shows one deposit record, chosen by the id query parameter, after a login check, putting its
 * username and content into labels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


public partial class Admin_User_Note_Deposit : System.Web.UI.Page
{
    PririVel.deposit BllDeposit = new PririVel.deposit();
    PririVel.GetPublic BllGp = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!BllGp.VerifyLogin())
        {
            Alert.AlertMsg("登录信息有误!", "/Admin/Login.aspx");
        }
        else
        {
            string id = Request.QueryString["id"];
            int depositId;
            // TryParse leaves depositId at 0 when the parameter is missing or not a number, so the
            // query then asks for id=0.
            int.TryParse(id, out depositId);
            DataSet Sds = new DataSet();
            Sds = BllDeposit.GetList(" where id=" + depositId + "", "");
            // Only the first returned row is shown.
            UserName.Text = Sds.Tables[0].Rows[0]["username"].ToString().Trim();
            content.Text = Sds.Tables[0].Rows[0]["content"].ToString().Trim();
        }
    }
}
