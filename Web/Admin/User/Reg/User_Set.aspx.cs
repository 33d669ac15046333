/*
 * Lets a logged-in admin view and change eight flags held in the isuser table, each shown as a
 * Yes/No radio pair. Page_Load checks the login and, on the first request only, calls UserSet to
 * copy the stored flags onto the radios. Save_Click turns the radios back into 0/1 values, writes
 * them with one update through BllGp, then calls UserSet again before showing the confirmation.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_User_Reg_User_Set : System.Web.UI.Page
{
    /// <summary>
    /// Supplies the isuser rows that UserSet reads; BllGp handles the login check and the raw
    /// update in Save_Click.
    /// </summary>
    PririVel.isuser BllIs = new PririVel.isuser();
    PririVel.GetPublic BllGp = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A failed check only raises the alert; the else branch keeps the radios from being filled
        // on that request.
        if (!BllGp.VerifyLogin())
        {
            Alert.AlertMsg("登录信息有误!", "/Admin/Login.aspx");
        }
        else
        {
            // Page_Load runs before click handlers, so rebinding on a postback would reset the
            // radios to the stored values before Save_Click could read the user's choices.
            if (!IsPostBack)
            {
                UserSet();
            }
        }
    }
    /// <summary>
    /// Mirrors each flag from the first isuser row onto a Yes/No radio pair. Only the value "1"
    /// counts as required; anything else, including empty, selects No.
    /// </summary>
    public void UserSet()
    {
        DataSet Sds = new DataSet();
        // An empty filter asks for all rows; if the table has none, the Rows[0] reads below throw.
        Sds = BllIs.GetList("");
        // Trim lets padded text such as " 1" still match; a DBNull value turns into an empty
        // string and so selects No.
        if (Sds.Tables[0].Rows[0]["isgender"].ToString().Trim() == "1")
        {
            SexYes.Checked = true;
            SexNo.Checked = false;
        }
        else
        {
            SexYes.Checked = false;
            SexNo.Checked = true;
        }
        if (Sds.Tables[0].Rows[0]["istel"].ToString().Trim() == "1")
        {
            TPLYes.Checked = true;
            TPLNo.Checked = false;
        }
        else
        {
            TPLYes.Checked = false;
            TPLNo.Checked = true;
        }
        if (Sds.Tables[0].Rows[0]["isaddress"].ToString().Trim() == "1")
        {
            AddressYes.Checked = true;
            AddressNo.Checked = false;
        }
        else
        {
            AddressYes.Checked = false;
            AddressNo.Checked = true;
        }
        if (Sds.Tables[0].Rows[0]["isuseremail"].ToString().Trim() == "1")
        {
            useremailYes.Checked = true;
            useremailNo.Checked = false;
        }
        else
        {
            useremailYes.Checked = false;
            useremailNo.Checked = true;
        }
        if (Sds.Tables[0].Rows[0]["isrealname"].ToString().Trim() == "1")
        {
            realnameYes.Checked = true;
            realnameNo.Checked = false;
        }
        else
        {
            realnameYes.Checked = false;
            realnameNo.Checked = true;
        }
        if (Sds.Tables[0].Rows[0]["isusertel"].ToString().Trim() == "1")
        {
            usertelYes.Checked = true;
            usertelNo.Checked = false;
        }
        else
        {
            usertelYes.Checked = false;
            usertelNo.Checked = true;
        }
        if (Sds.Tables[0].Rows[0]["ismobile"].ToString().Trim() == "1")
        {
            mobileYes.Checked = true;
            mobileNo.Checked = false;
        }
        else
        {
            mobileYes.Checked = false;
            mobileNo.Checked = true;
        }
        if (Sds.Tables[0].Rows[0]["isuserqq"].ToString().Trim() == "1")
        {
            userqqYes.Checked = true;
            userqqNo.Checked = false;
        }
        else
        {
            userqqYes.Checked = false;
            userqqNo.Checked = true;
        }
    }
    /// <summary>
    /// Each flag becomes 1 only when its Yes button is checked; otherwise it stays 0.
    /// </summary>
    protected void Save_Click(object sender, EventArgs e)
    {
        // Every flag starts at 0, so a pair with neither button checked is saved as 0, the same as
        // No.
        int isgender = 0;
        int istel = 0;
        int isaddress = 0;
        int isuseremail = 0;
        int isrealname = 0;
        int isusertel = 0;
        int ismobile = 0;
        int isuserqq = 0;
        if (SexYes.Checked == true)
        { isgender = 1; }
        if (TPLYes.Checked == true)
        { istel = 1; }
        if (AddressYes.Checked == true)
        { isaddress = 1; }
        if (useremailYes.Checked == true)
        { isuseremail = 1; }
        if (realnameYes.Checked == true)
        { isrealname = 1; }
        if (usertelYes.Checked == true)
        { isusertel = 1; }
        if (mobileYes.Checked == true)
        { ismobile = 1; }
        if (userqqYes.Checked == true)
        { isuserqq = 1; }
        // The update has no WHERE clause, so it writes the same flags to every isuser row. UserSet
        // reads only the first of them.
        BllGp.Execute("Update isuser set isgender="+isgender+",istel="+istel+",isaddress="+isaddress+",isuseremail="+isuseremail+",isrealname="+isrealname+",isusertel="+isusertel+",ismobile="+ismobile+",isuserqq="+isuserqq+"");
        // Rebinds from the stored values so the radios show what was actually saved.
        UserSet();
        // The message comes after the rebind, so the radios already hold the saved values when it
        // is raised.
        Alert.AlertRedirect("用户设置修改成功!", this.Page);


    }
}
