/*
 * Loads the registration agreement text from the content column of the system table row named 注册协议
 * into the FCKeditor1 editor, and saves the editor's value back to that same row.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Services;
using PririVel;

/**********************************
 * 系统基础设置会员注册使用协议
 * ********************************/
public partial class Admin_SystemSet_Registered_Treaty : System.Web.UI.Page
{

    PririVel.GetPublic GetPublic_bll = new PririVel.GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!GetPublic_bll.VerifyLogin())
        {
            Alert.AlertMsg("未登录或已超时","/Admin/Login.aspx");
            return;
        }
        // Binding only on first load means Save_Click reads the edited text rather than the stored
        // one.
        if (!IsPostBack)
        {
            RuleBind();
        }
    }

    /// <summary>
    /// 绑定数据
    /// </summary>
    public void RuleBind()
    {
        string str = GetPublic_bll.GetMember("name='注册协议'", "content", "system");
        FCKeditor1.Value = str;
    }

    protected void ReturnPage_Click(object sender, EventArgs e)
    {
        Alert.ReturnPage();
    }
    protected void Save_Click(object sender, EventArgs e)
    {
        // The editor's HTML goes into a quoted literal after SqlText doubles its single quotes;
        // RuleBind then reloads what was stored.
        GetPublic_bll.Execute("update system set content='" + SqlText(FCKeditor1.Value) + "' where name='注册协议'");
        RuleBind();
        Alert.AlertRedirect("系统处理成功", this.Page);
    }
    protected void Remove_Click(object sender, EventArgs e)
    {
        // Only clears the editor; the stored text stays until Save_Click writes the empty value.
        FCKeditor1.Value = "";
    }

    /// <summary>
    /// SQL字符串转义
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }


}
