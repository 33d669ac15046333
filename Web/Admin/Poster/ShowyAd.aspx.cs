/*
 * Shows and saves the piaofu settings held in the first row of ad GetList: an on/off flag shown as
 * the IsYes/IsNo pair, plus picture and link text. Saving goes through bll.UpdatePiao with ggid 1,
 * and ShowyAd then rereads the row.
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

public class Admin_Poster_ShowyAd : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label Label3;
    protected RadioButton IsYes;
    protected RadioButton IsNo;
    protected TextBox piaofupic;
    protected TextBox piaofuurl;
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
            // Bound only on the first request, so a save postback reads the typed values rather
            // than freshly loaded ones.
            if (!IsPostBack)
            {
                ShowyAd();
            }
        }
    }
    //首页广告浮动
    public void ShowyAd()
    {
        DataSet dt = new DataSet();
        dt = bll.GetList("");//取得配置信息
        //判断当前配置是不是配置这个选项，是选中相关的选项
        if (dt.Tables[0].Rows[0]["piaofu"].ToString().Trim() == "1")
        {
            IsYes.Checked = true;
        }
        else
        {
            IsNo.Checked = true;
        }
        // Unlike the rotation page, the picture is shown as stored, without removing "/upload/".
        piaofupic.Text = dt.Tables[0].Rows[0]["piaofupic"].ToString().Trim();
        piaofuurl.Text = dt.Tables[0].Rows[0]["piaofuurl"].ToString().Trim();
    }
    protected void SaveAll_Click(object sender, EventArgs e)
    {
        LanleTec.ad saveModel = new LanleTec.ad();
        if (IsYes.Checked)
        {
            saveModel.piaofu = "1";
        }
        else
        {
            saveModel.piaofu = "0";
        }
        // "/upload/f.gif" is stored as "f.gif"; the link is only trimmed.
        saveModel.piaofupic = piaofupic.Text.ToString().Trim().Replace("/upload/","");        
        saveModel.piaofuurl = piaofuurl.Text.ToString().Trim();
        // ggid 1 names the row UpdatePiao writes; the rotation page writes it too through Update.
        saveModel.ggid = 1;
        bll.UpdatePiao(saveModel);
        ShowyAd();//绑定信息
        Alert.AlertRedirect("基本配置保存成功！", this.Page);
    }
}
