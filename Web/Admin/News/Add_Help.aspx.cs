/*
 * Lets a logged-in administrator add help articles and maintain help categories. On the first
 * request Page_Load fills two dropdowns from the same category list. The classs dropdown picks the
 * category for a new article, which Save_Click builds from the title box, the editor content and
 * that selection. The HelpClass dropdown drives category editing: choosing an entry copies its
 * text into HClassName. Update and delete then act on HelpClass.SelectedValue, while insert takes
 * only the typed name.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PririVel;
using LanleTec;
public partial class Admin_News_Add_Help : System.Web.UI.Page
{
    private PririVel.helpclass bll = new PririVel.helpclass();
    private PririVel.helparticle bll1 = new PririVel.helparticle();
    private PririVel.GetPublic getpublic = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        // When login verification fails, only the alert runs and no dropdown is bound.
        if (getpublic.VerifyLogin() == false)
        {
            Alert.AlertMsg("aAdministratoraadminindex.aspxadminindex.aspx", "Logon FaileaefgaAccordingly");
        }
        else
        {
            // Binding only on the first request keeps the user's dropdown choices across
            // postbacks, because rebinding would reset each list to its first item.
            if (!IsPostBack)
            {
                HelpClassBind();
            }
        }
    }
    public void HelpClassBind()
    {
        DataSet ds = new DataSet();
        // One DataSet feeds both dropdowns, so both show the same categories in the same order.
        ds = bll.GetList("", "classid");
        classs.DataTextField = "classs";
        classs.DataValueField = "classid";
        classs.DataSource = ds.Tables[0].DefaultView;
        classs.DataBind();
        // The placeholder is inserted after DataBind so that binding does not drop it, and its
        // value "0" is what HelpDelete_Click and HelpUpdate_Click test for "nothing chosen".
        classs.Items.Insert(0, new ListItem("State请选择", "0"));
        HelpClass.DataTextField = "classs";
        HelpClass.DataValueField = "classid";
        HelpClass.DataSource = ds.Tables[0].DefaultView;
        HelpClass.DataBind();
        HelpClass.Items.Insert(0, new ListItem("State请选择", "0"));
    }
    protected void Remove_Click(object sender, EventArgs e)
    {
        Response.Redirect("aaLayerOz_LabelOz_LabelDll-aaAdd_Help.aspxadd_help.aspx");
    }
    protected void Save_Click(object sender, EventArgs e)
    {

        LanleTec.helparticle addhelparticlemodel = new LanleTec.helparticle();
        addhelparticlemodel.title = Title.Text.ToString().Trim();
        addhelparticlemodel.content = FCKeditor1.Value.ToString().Trim();
        // No placeholder check is made here, so if the first item is still selected the article is
        // added with classid 0.
        addhelparticlemodel.classid = Convert.ToInt32(classs.SelectedValue);
        bll1.Add(addhelparticlemodel);
        Alert.AlertRedirect("aaSucessed成功,ThisisGoing,addArticlearticle.aspxarticle.aspx", this.Page);
    }
    protected void ReturnPage_Click(object sender, EventArgs e)
    {
        Alert.ReturnPage();
    }
    protected void HelpClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Filling HClassName lets the administrator edit the selected category's name before
        // pressing update.
        HClassName.Text = HelpClass.SelectedItem.Text.ToString();
        HClassID.Value = HelpClass.SelectedValue;
    }
    protected void HelpDelete_Click(object sender, EventArgs e)
    {
        // SelectedValue "0" is the placeholder inserted by HelpClassBind, so this branch handles
        // "no category selected".
        if (Convert.ToInt32(HelpClass.SelectedValue) == 0)
        {
            Alert.AlertRedirect("aaClass,typeaauncertain!Class,category!category.aspxclass.aspx", this.Page);
        }
        else
        {

            bll.Delete(Convert.ToInt32(HelpClass.SelectedValue));
            Alert.AlertMsg("aaSucessed成功!category!Automaticallyrefreshed.aspxclass.aspx", "aaSucessed成功!category!Automaticallyrefreshed.aspxclass.aspx");
        }
    }
    protected void HelpUpdate_Click(object sender, EventArgs e)
    {
        if (Convert.ToInt32(HelpClass.SelectedValue) == 0)
        {
            Alert.AlertRedirect("aaClass,typeaauncertain!Class,category!category.aspxclass.aspx", this.Page);
        }
        else
        {
            LanleTec.helpclass helpclassmodel = new LanleTec.helpclass();
            helpclassmodel.classid = Convert.ToInt32(HelpClass.SelectedValue);
            // The new name is whatever HClassName holds now, which is the selected text unless the
            // administrator changed it.
            helpclassmodel.classs = HClassName.Text.ToString();
            bll.Update(helpclassmodel);
            Alert.AlertMsg("aaSuccessed!category!Automaticallyrefreshed.aspxclass.aspx", "aaSuccessed!category!Automaticallyrefreshed.aspxclass.aspx");
        }
    }
    protected void HelpInsert_Click(object sender, EventArgs e)
    {
        // A name that is empty after trimming, such as "   ", is rejected and nothing is added.
        if (HClassName.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("aaClass,typeaauncertain!category!category.aspxclass.aspx", this.Page);
        }
        else
        {
            LanleTec.helpclass helpclassmodel = new LanleTec.helpclass();
            helpclassmodel.classs = HClassName.Text.ToString();
            bll.Add(helpclassmodel);
            Alert.AlertMsg("aaSuccessed!category!Automaticallyrefreshed.aspxclass.aspx11111111111", "aaSuccessed!category!Automaticallyrefreshed.aspxclass.aspx");
        }
    }
}
