/*
 * Edits four rotation slots, each with a picture, a link and a caption, held in the first row of
 * ad GetList, and saves them through bll.Update with ggid 1. Picture paths lose "/upload/" both
 * when shown and when saved, so the stored form and the edited form match. After the update the
 * page rebinds and calls CreateSortHtml with "index" and the value from GetVar().GetTem().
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
using LoadTemplate;

public class Admin_Poster_Rotation_Ad : System.Web.UI.Page
{
    protected HtmlHead Head1;
    /// <summary>
    /// The new modifier hides the inherited Control.ID string, so ID here means this Label.
    /// </summary>
    protected new Label ID;
    protected TextBox pic1;
    protected TextBox pic1_lnk;
    protected TextBox pic1_txt;
    protected Label Label1;
    protected TextBox pic2;
    protected TextBox pic2_lnk;
    protected TextBox pic2_txt;
    protected Label Label2;
    protected TextBox pic3;
    protected TextBox pic3_lnk;
    protected TextBox pic3_txt;
    protected Label Label3;
    protected TextBox pic4;
    protected TextBox pic4_lnk;
    protected TextBox pic4_txt;
    protected Button SaveAll;
    protected HtmlForm form1;

    PririVel.ad bll = new PririVel.ad();
    GetPublic hy = new GetPublic();
    CreateHtml cre = new CreateHtml();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!hy.VerifyLogin())//判断是否登陆
        {
            Alert.AlertMsg("登陆超时，请重新登陆系统", "/Admin/Login.aspx");
        }
        else
        {
            // Skipping AdBind on postback keeps the typed values, since Page_Load runs before
            // SaveAll_Click.
            if (!IsPostBack)
            {
                AdBind();
            }
        }
    }
    //绑定广告
    public void AdBind()
    {
        DataSet dt = new DataSet();
        // Only the first row is read; an empty result throws here.
        dt = bll.GetList("");
        // Replace drops every "/upload/" in the value, not only a leading one: "/upload/a.jpg"
        // shows as "a.jpg".
        pic1.Text = dt.Tables[0].Rows[0]["pic1"].ToString().Trim().Replace("/upload/","");
        pic2.Text = dt.Tables[0].Rows[0]["pic2"].ToString().Trim().Replace("/upload/", "");
        pic3.Text = dt.Tables[0].Rows[0]["pic3"].ToString().Trim().Replace("/upload/", "");
        pic4.Text = dt.Tables[0].Rows[0]["pic4"].ToString().Trim().Replace("/upload/", "");
        // Links and captions are only trimmed, never stripped.
        pic1_lnk.Text = dt.Tables[0].Rows[0]["pic1_lnk"].ToString().Trim();
        pic2_lnk.Text = dt.Tables[0].Rows[0]["pic2_lnk"].ToString().Trim();
        pic3_lnk.Text = dt.Tables[0].Rows[0]["pic3_lnk"].ToString().Trim();
        pic4_lnk.Text = dt.Tables[0].Rows[0]["pic4_lnk"].ToString().Trim();
        pic1_txt.Text = dt.Tables[0].Rows[0]["pic1_txt"].ToString().Trim();
        pic2_txt.Text = dt.Tables[0].Rows[0]["pic2_txt"].ToString().Trim();
        pic3_txt.Text = dt.Tables[0].Rows[0]["pic3_txt"].ToString().Trim();
        pic4_txt.Text = dt.Tables[0].Rows[0]["pic4_txt"].ToString().Trim();
    }
    protected void SaveAll_Click(object sender, EventArgs e)
    {
        LanleTec.ad saveModel = new LanleTec.ad();
        // Stripping again on save covers paths typed with the prefix: "/upload/b.png" is stored as
        // "b.png", and "x/upload/y" as "xy".
        saveModel.pic1 = pic1.Text.ToString().Trim().Replace("/upload/", "");
        saveModel.pic2 = pic2.Text.ToString().Trim().Replace("/upload/", "");
        saveModel.pic3 = pic3.Text.ToString().Trim().Replace("/upload/", "");
        saveModel.pic4 = pic4.Text.ToString().Trim().Replace("/upload/", "");
        saveModel.pic1_lnk = pic1_lnk.Text.ToString().Trim();
        saveModel.pic2_lnk = pic2_lnk.Text.ToString().Trim();
        saveModel.pic3_lnk = pic3_lnk.Text.ToString().Trim();
        saveModel.pic4_lnk = pic4_lnk.Text.ToString().Trim();
        saveModel.pic1_txt = pic1_txt.Text.ToString().Trim();
        saveModel.pic2_txt = pic2_txt.Text.ToString().Trim();
        saveModel.pic3_txt = pic3_txt.Text.ToString().Trim();
        saveModel.pic4_txt = pic4_txt.Text.ToString().Trim();
        // The same ggid 1 row that AdBind shows and the floating and pop-up pages save.
        saveModel.ggid = 1;
        bll.Update(saveModel);
        // Rereads the row just saved, so the boxes show stored values.
        AdBind();//绑定信息
        // Runs only after Update has returned, and a new GetVar supplies the first argument on
        // each save.
        cre.CreateSortHtml(new GetVar().GetTem(), "index");//生成首页
        Alert.AlertRedirect("图片轮发广告保存成功！", this.Page);
    }
}
