/*
 * Admin page that edits the site's email settings, the webbj5–webbj9 fields of the config data. On
 * the first load after login it copies these fields from the first row that GetList("") returns
 * into text boxes. On save it writes the trimmed box values back through UpdateEmail and then
 * reloads them.
 */
using System;
using System.Data;
using LanleTec;
using PririVel;

/// <summary>
///修改邮件参数
/// </summary>
public partial class Admin_Catalogue_SetEmail : System.Web.UI.Page
{
    PririVel.config bs = new PririVel.config();
    LanleTec.config model;
    PririVel.GetPublic hbpublic = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        //=====判断是否登陆===========
        if (!hbpublic.VerifyLogin())
        {
            Alert.AlertMsg("您还没有登陆或已退出,请先登陆", "/Admin/Login.aspx");
        }
        else
        {
            if (!IsPostBack)
            {
                CataBind();
            }
        }
    }

    /// <summary>
    /// 配置信息参数
    /// </summary>
    public void CataBind()
    {
        DataSet ds = new DataSet();
        ds = bs.GetList("");
        // Only row 0 is read, so an empty result table throws here.
        webbj5.Text = ds.Tables[0].Rows[0]["webbj5"].ToString().Trim();
        webbj6.Text = ds.Tables[0].Rows[0]["webbj6"].ToString().Trim();
        webbj7.Text = ds.Tables[0].Rows[0]["webbj7"].ToString().Trim();
        webbj8.Text = ds.Tables[0].Rows[0]["webbj8"].ToString().Trim();
        webbj9.Text = ds.Tables[0].Rows[0]["webbj9"].ToString().Trim();
    }

    protected void Save_Click(object sender, EventArgs e)
    {
        model = new LanleTec.config();
        model.webbj5 = webbj5.Text.ToString().Trim();
        model.webbj6 = webbj6.Text.ToString().Trim();
        model.webbj7 = webbj7.Text.ToString().Trim();
        model.webbj8 = webbj8.Text.ToString().Trim();
        model.webbj9 = webbj9.Text.ToString().Trim();
        // The update goes to the config record with id 1.
        model.id = 1;
        bs.UpdateEmail(model);
        // Reloading straight after the update shows the stored values rather than what was typed.
        CataBind();
        Alert.AlertRedirect("邮件参数修改成功!", this.Page);
    }

    protected void Remove_Click(object sender, EventArgs e)
    {
        // Cancel leaves without saving anything.
        Response.Redirect("config.aspx");
    }
}
