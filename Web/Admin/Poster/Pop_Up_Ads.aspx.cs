/*
 * Shows the first row returned by bll.GetList("") in the tan* text boxes and the IsYes/IsNo pair,
 * and writes edits back through bll.UpdatePop. Page_Load binds only on the first request, so a
 * save postback reads what the user typed. SaveAll_Click then rereads storage through PopBind
 * before showing the alert.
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
using LanleTec;
using SessionOprate;
using Alerts;

public class Admin_Poster_Pop_Up_Ads : System.Web.UI.Page
{
    protected HtmlHead Head1;
    /// <summary>
    /// The new modifier hides the inherited Control.ID string, so ID in this class means this
    /// Label.
    /// </summary>
    protected new Label ID;
    protected RadioButton IsYes;
    protected RadioButton IsNo;
    protected Label Label1;
    protected TextBox tanurl;
    protected Label Label2;
    protected TextBox tanwidth;
    protected Label Label3;
    protected TextBox tanheight;
    protected Label Label4;
    protected Label Label5;
    protected TextBox tanleft;
    protected Label Label6;
    protected TextBox tantop;
    protected Label Label7;
    protected Button SaveAll;
    protected HtmlForm form1;

    PririVel.ad bll = new PririVel.ad();
    GetPublic hy = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!hy.VerifyLogin())//判断是否登陆
        {
            Alert.AlertMsg("登陆超时，请重新登陆系统", "/Admin/Login.aspx");
        }
        else
        {
            // Page_Load runs before SaveAll_Click, so rebinding on a postback would overwrite the
            // posted text before it is saved.
            if (!IsPostBack)
            {
                PopBind();
            }
        }
    }
    //弹窗广告浮动
    public void PopBind()
    {
        DataSet dt = new DataSet();
        dt = bll.GetList("");
        tanurl.Text = dt.Tables[0].Rows[0]["tanurl"].ToString().Trim();
        tanwidth.Text = dt.Tables[0].Rows[0]["tanwidth"].ToString().Trim();
        tanheight.Text = dt.Tables[0].Rows[0]["tanheight"].ToString().Trim();
        tanleft.Text = dt.Tables[0].Rows[0]["tanleft"].ToString().Trim();
        tantop.Text = dt.Tables[0].Rows[0]["tantop"].ToString().Trim();
        //判断当前配置是不是配置这个选项，是选中相关的选项
        if (dt.Tables[0].Rows[0]["tanchu"].ToString().Trim() == "1")
        {
            IsYes.Checked = true;
        }
        else
        {
            IsNo.Checked = true;
        }
    }
    protected void SaveAll_Click(object sender, EventArgs e)
    {
        LanleTec.ad saveModel = new LanleTec.ad();
        // Writes the same "1"/"0" code that PopBind tests, so a stored "1" shown as IsYes is saved
        // back as "1".
        if (IsYes.Checked)
        {
            saveModel.tanchu = "1";
        }
        else
        {
            saveModel.tanchu = "0";
        }
        saveModel.tanurl = tanurl.Text.ToString().Trim();
        saveModel.tanwidth = tanwidth.Text.ToString().Trim();
        saveModel.tanheight = tanheight.Text.ToString().Trim();
        saveModel.tanleft = tanleft.Text.ToString().Trim();
        saveModel.tantop = tantop.Text.ToString().Trim();
        saveModel.ggid = 1;
        bll.UpdatePop(saveModel);
        PopBind();//绑定信息
        Alert.AlertRedirect("弹窗广告配置保存成功！", this.Page);
    }
}
