using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using PririVel;
using SessionOprate;

public class Controls_Retrieve : System.Web.UI.UserControl
{
    protected TextBox username;
    protected Label Question;
    protected TextBox answer;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox password4;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox password3;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected CompareValidator CompareValidator1;
    protected Button Update;

    GetPublic PublicMethod = new GetPublic();
    public string UsName = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (PublicMethod.VerifyUserLogin())
        {
            UsName = SessionOprate.SessionOprate.Shop.username;
        }
        else
        {
            
            UsName = Session["username"].ToString();
        }
        if (!IsPostBack)
        {
            RetrieveBind(UsName);
        }
    }
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
    public void RetrieveBind(string UsName)
    {
        string QuestionText = PublicMethod.GetMember("select Question from [user] where username='" + SqlText(UsName)+"'","Question",PublicMethod.ConnectionString);
       username.Text = UsName;
       Question.Text = QuestionText;
    }
    protected void Update_Click(object sender, EventArgs e)
    {
        string answer = PublicMethod.GetMember("select answer from [user] where username='" + SqlText(UsName) + "'", "answer", PublicMethod.ConnectionString);
        string answerText= System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(this.answer.Text.ToString().Trim(), "MD5");
        //新密码
        string password4 = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(this.password3.Text.ToString().Trim(), "MD5");

        //判断答案是否正确
        if (answer== answerText)
        {
            PublicMethod.Execute("update [user] set password='" + password4 + "' where username='" + SqlText(UsName) + "'");
        }
        else
        {
            Alert.AlertRedirect("对不起，没有此用户问题.", this.Page);
            return;
        }

        SessionOprate.SessionOprate.Shop = null;
        //信息录入成功
        Alert.AlertMsg("成功修改,请重新登录", "Login.aspx");
    }
}
