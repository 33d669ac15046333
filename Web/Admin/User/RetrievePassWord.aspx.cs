/*
 * Sets a member's findpassword flag once the username, security question and answer all match a
 * row. It then calls EmailForm.SendCluster with an address and SMTP host read from emailform. The
 * answer is MD5-hashed the same way Edit_User stores it, so it is compared with the stored hashes.
 * The escaped username and question and the hash go into both the check and the update.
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

public partial class Admin_User_RetrievePassWord : System.Web.UI.Page
{
    GetPublic tbll = new GetPublic();
    EmailForm ae = new EmailForm();
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void FindPassWord_Click(object sender, EventArgs e)
    {
        // Checks the fields in the order question, answer, username, and reports only the first
        // empty one.
        if(ProBlem.Text.ToString().Trim()=="")
        {
            Alert.AlertRedirect("操作失败!请选择问题!",this.Page);
        }
        else if(Answer.Text.ToString().Trim()=="")
        {
            Alert.AlertRedirect("操作失败!请输入提示问题答案!",this.Page);
        }
        else if (UserName.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("操作失败!请输入用户名!", this.Page);
        }
        else
        { 
            if(tbll.Exists("select count(*) from [user] where username='"+SqlText(UserName.Text.ToString().Trim())+"'and quesion='"+SqlText(ProBlem.SelectedValue.ToString().Trim())+"'and answer='"+FormsAuthentication.HashPasswordForStoringInConfigFile(Answer.Text.ToString().Trim(), "MD5")+"'","num"))
            {
                // Flags only the matching rows; the mail settings below come from the first
                // emailform row, which Rows[0] requires to exist.
                tbll.Execute("update [user] set findpassword=1 where username='" + SqlText(UserName.Text.ToString().Trim()) + "'and quesion='" + SqlText(ProBlem.SelectedValue.ToString().Trim()) + "'and answer='" + FormsAuthentication.HashPasswordForStoringInConfigFile(Answer.Text.ToString().Trim(), "MD5") + "'");
            DataSet sds = new DataSet();
            sds = tbll.GetList("select * from emailform");
            ae.SendCluster(sds.Tables[0].Rows[0]["Fromuser"].ToString() + "@mail.example", sds.Tables[0].Rows[0]["SMTP"].ToString(), "密码重置成功!请您及时与客服协商密码问题\n\n用户名:" + UserName.Text.ToString().Trim() + "\n");
            Alert.AlertRedirect("操作成功!请您与客服协商密码问题!", this.Page);
            }
        
        }
    }
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
}
