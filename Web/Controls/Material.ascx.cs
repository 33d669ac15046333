/*
 * Shows the signed-in user's profile and saves changes to it. Page_Load sends guests to the login
 * page, keeping the current URL in Session["url"]. For signed-in users it sets UsName, and on the
 * first load MaterialBind fills the form from the matching user row. Update_Click copies the form
 * into a user model and passes it to UpdateMaterial.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LanleTec;
using SessionOprate;

public partial class Controls_Material : System.Web.UI.UserControl
{
    PririVel.GetPublic gpublic = new PririVel.GetPublic();
    public string UsName = "";
    LanleTec.user model;
    PririVel.user bll = new PririVel.user();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (gpublic.VerifyUserLogin() == true)
        {
            this.UsName = SessionOprate.SessionOprate.Shop.username;
        }
        else
        {
            Session["url"] = Request.RawUrl;
            Response.Redirect("/Login.aspx?URL=User/Index.aspx");
            Response.End();
        }
        if (!IsPostBack)
        {
            MaterialBind(UsName);
        }
    }

    public void MaterialBind(string UsName)
    {
        UserName.Text = UsName;
        DataSet ds = new DataSet();
        ds = gpublic.GetList("select * from [user] where username='" + (UsName ?? "").Replace("'", "''") + "' order by addtime desc");
        // Rows[0] assumes the user row exists. Its GroupName column holds a grpclass id, which is
        // turned into the grade name here.
        GroupName.Text = gpublic.GetMember("select gradename from grpclass where id=" + ds.Tables[0].Rows[0]["GroupName"].ToString(), "gradename", "");
        useremail.Text = ds.Tables[0].Rows[0]["useremail"].ToString();
        realname.Text = ds.Tables[0].Rows[0]["realname"].ToString();
        Question.Text = ds.Tables[0].Rows[0]["quesion"].ToString();
    }

    protected void Update_Click(object sender, EventArgs e)
    {
        model = new LanleTec.user();
        model.useremail = useremail.Text.ToString().Trim();
        model.quesion = Question.Text.ToString().Trim();
        //答案不填写时保留原答案。
        model.answer = answer.Text.ToString().Trim() == "" ? "" : FormsAuthentication.HashPasswordForStoringInConfigFile(answer.Text.ToString().Trim(), "MD5");
        model.realname = realname.Text.ToString().Trim();
        model.username = UsName;
        bll.UpdateMaterial(model);
        // Reloads the page so the form shows the saved values.
        Alert.AlertRedirect("配置保存成功！",this.Page);
    }
}
