/*
 * Lets a logged-in administrator view and edit the site-wide configuration record. SystemSetBind
 * copies the first row of the config list into the form's text boxes, the three watermark
 * checkboxes and the ID hidden field. Update_Click reads these back into a new config model and
 * gives every field the form does not edit a fixed value. It then saves the model, regenerates the
 * home page from the current template and rebinds the form. The update relies on the ID hidden
 * field written during binding, so the form must be loaded before it is submitted.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Upload;
using Alerts;
using LanleTec;
using PririVel;
using System.Security.Cryptography;
using LoadTemplate;

public partial class Admin_SystemSet_SystemSet : System.Web.UI.Page
{
    PririVel.config bll = new PririVel.config();
    /// <summary>
    /// Recreated on each update; it carries no values between requests.
    /// </summary>
    LanleTec.config model;
    Upload.UploadImage up = new UploadImage();
    GetPublic m = new GetPublic();
    /// <summary>
    /// Used only after an update, to regenerate the home page.
    /// </summary>
    CreateHtml createhtml = new CreateHtml();

    protected void Page_Load(object sender, EventArgs e)
    {
        // A failed login check shows an alert pointing at the login URL for this address, and
        // Response.End halts the page before any binding.
        if (!m.VerifyLogin())
        {
            Alert.AlertMsg("请重新登录", m.RedUrlLogin(Request.Url.ToString()));
            Response.End();
            return;
        }
        // Binding only on the first request keeps postbacks from overwriting what the
        // administrator typed before Update_Click reads it.
        if (!IsPostBack)
        {
            SystemSetBind();
        }
    }
    /// <summary>
    /// 绑定
    /// </summary>
    public void SystemSetBind()
    {
        DataSet ds = new DataSet();
        // Only row 0 of the first table is used, so the config list must hold at least one row or
        // the reads below throw.
        ds = bll.GetList("");
        weburl.Text = ds.Tables[0].Rows[0]["weburl"].ToString();
        webname.Text = ds.Tables[0].Rows[0]["webname"].ToString();
        webemail.Text = ds.Tables[0].Rows[0]["webemail"].ToString();
        address.Text = ds.Tables[0].Rows[0]["address"].ToString();
        postcode.Text = ds.Tables[0].Rows[0]["postcode"].ToString();
        tel.Text = ds.Tables[0].Rows[0]["tel"].ToString();
        qq.Text = ds.Tables[0].Rows[0]["qq"].ToString();
        copyright.Text = ds.Tables[0].Rows[0]["copyright"].ToString();
        webbj1.Text = ds.Tables[0].Rows[0]["webbj1"].ToString();
        webimg9.Text = ds.Tables[0].Rows[0]["webimg9"].ToString();
        webimg10.Text = ds.Tables[0].Rows[0]["webimg10"].ToString();
        title.Text = ds.Tables[0].Rows[0]["title"].ToString();
        keywords.Text = ds.Tables[0].Rows[0]["keywords"].ToString();
        content.Value = ds.Tables[0].Rows[0]["content"].ToString();
        keywords1.Text=ds.Tables[0].Rows[0]["keywords1"].ToString();
        keywords2.Text=ds.Tables[0].Rows[0]["keywords2"].ToString();
        keywords3.Text =ds.Tables[0].Rows[0]["keywords3"].ToString();
        keywords4.Text=ds.Tables[0].Rows[0]["keywords4"].ToString();
        keywords5.Text=ds.Tables[0].Rows[0]["keywords5"].ToString();
        weblogo.Text = ds.Tables[0].Rows[0]["weblogo"].ToString();
        ID.Value = ds.Tables[0].Rows[0]["id"].ToString();

        // Mark values 1, 2 and 3 check CloseMark, ImageMark and TextMark respectively; any other
        // value leaves all three unchanged.
        if (Convert.ToInt32(ds.Tables[0].Rows[0]["Mark"]) == 1)
            CloseMark.Checked = true;
        if (Convert.ToInt32(ds.Tables[0].Rows[0]["Mark"]) == 2)
            ImageMark.Checked = true;
        if (Convert.ToInt32(ds.Tables[0].Rows[0]["Mark"]) == 3)
            TextMark.Checked = true; ;

        TextContent.Text = ds.Tables[0].Rows[0]["TextContent"].ToString();
        ImageMarkUrl.Text = ds.Tables[0].Rows[0]["ImageMarkUrl"].ToString();


    }
    /// <summary>
    /// 修改
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Update_Click(object sender, EventArgs e)
    {
        model = new LanleTec.config();
        model.weburl = weburl.Text.ToString().Trim();
        model.webname = webname.Text.ToString().Trim();
        model.webemail = webemail.Text.ToString().Trim();
        model.address = address.Text.ToString().Trim();
        model.postcode = postcode.Text.ToString().Trim();
        model.tel = tel.Text.ToString().Trim();
        model.qq = qq.Text.ToString().Trim();
        model.copyright = copyright.Text.ToString().Trim();
        model.webbj1 = webbj1.Text.ToString().Trim();
        model.webimg9 = webimg9.Text.ToString().Trim();
        model.webimg10 = webimg10.Text.ToString().Trim();
        model.title = title.Text.ToString().Trim();
        model.keywords = keywords.Text.ToString().Trim();
        model.content = content.Value.ToString().Trim();
        model.keywords1 = keywords1.Text.ToString().Trim();
        model.keywords2 = keywords2.Text.ToString().Trim();
        model.keywords3 = keywords3.Text.ToString().Trim();
        model.keywords4 = keywords4.Text.ToString().Trim();
        model.keywords5 = keywords5.Text.ToString().Trim();
        // Every "../" is removed from the logo path, so "../upload/logo.png" is stored as
        // "upload/logo.png".
        model.weblogo = weblogo.Text.ToString().Trim().Replace("../","");

        // ID comes from the hidden field set in SystemSetBind; an empty value makes
        // Convert.ToInt32 throw.
        model.id = Convert.ToInt32(ID.Value);

        // These checks run in sequence, so if several boxes are ticked the last one wins: TextMark
        // (3) over ImageMark (2) over CloseMark (1). If none is ticked, Mark is not assigned here.
        if (CloseMark.Checked)
            model.Mark = 1;
        if (ImageMark.Checked)
            model.Mark = 2;
        if (TextMark.Checked)
            model.Mark = 3;
        model.ImageMarkUrl = ImageMarkUrl.Text.ToString().Trim();
        model.TextContent =TextContent.Text.ToString().Trim();

        //设为不用修改的
        model.SpName = "";
        // Like SpName above, each field the form does not show gets a fixed value: an empty string
        // for text, and 1 for musicid, installed, DEF_BBS_EmailMode and BoardStyle.
        model.keywords6 = "";
        model.webimg1 = "";
        model.webimg2 = "";
        model.webimg3 = "";
        model.webimg4 = "";
        model.webimg5 = "";
        model.webimg6 = "";
        model.webimg7 = "";
        model.webimg8 = "";
        model.webimg11 = "";
        model.webimg12 = "";
        model.webimg13 = "";
        model.webimg14 = "";
        model.webimg15 = "";
        model.webbj2 = "";
        model.webbj3 = "";
        model.webbj4 = "";
        model.wpd = "";
        model.wun = "";
        model.webbanner = "";
        model.transport = "";
        model.support = "";
        model.shouhou = "";
        model.secret = "";
        model.rule = "";
        model.process = "";
        model.peisong = "";
        model.paymethord = "";
        model.notify = "";
        model.musicurl = "";
        model.musicid = 1;
        model.law = "";
        model.installed = 1;
        model.hqq = "";
        model.help1 = "";
        model.help2 = "";
        model.help3 = "";
        model.help4 = "";
        model.help5 = "";
        model.fh_youbian = "";
        model.fh_ren = "";
        model.fh_phone = "";
        model.fh_mobile = "";
        model.fh_company = "";
        model.fh_address = "";
        model.faq = "";
        model.deliveryfee = "";
        model.DEF_BBS_EmailMode = 1;
        model.clause = "";
        model.caiqq = "";
        model.businesstime = "";
        model.BoardStyle = 1;
        model.bigbanner = "";
        model.bgclr1 = "";
        model.bgclr2 = "";
        model.bgclr3 = "";
        model.bgclr4 = "";
        model.bgclr5 = "";
        model.bgclr6 = "";
        model.bgclr7 = "";
        model.bgclr8 = "";


        // The home page is regenerated after the update, so the generated page is built from the
        // settings just saved.
        bll.Update(model);
        // The template comes from GetVar().GetTem(), and "index" is passed as the page to build.
        createhtml.CreateSortHtml(new GetVar().GetTem(), "index");
        // Rebinding reloads the saved row, so the form shows the stored values, including the
        // weblogo path without its "../" parts.
        SystemSetBind();
        Alert.AlertRedirect("修改成功", this.Page);
    }
}
