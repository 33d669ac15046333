/*
 * Lets a logged-in admin save the trimmed book field into the book column of [user], checking
 * login on every load and escaping quotes before the value goes into the SQL text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;

public partial class Admin_User_Advertising_User : System.Web.UI.Page
{
    GetPublic bbll = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!bbll.VerifyLogin())
        {
            Alert.AlertMsg("您没有登录,请登录!","/Admin/Login.aspx");
        }
    }

    protected void Save_Click(object sender, EventArgs e)
    {
        string arr = book.Value.ToString().Trim();
        bbll.Execute("update [user] set book='"+SqlText(arr)+"'");
            Alert.AlertRedirect("操作成功!",this.Page);
    }
    /// <summary>
    /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. it's becomes
    /// it''s; null becomes an empty string.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
}
