/*
 * Lets a logged-in admin rename the rows of ELMEVEX_NATURE shown in the ziduan list, which is
 * bound only on the first GET so edits survive the postback. Save_Click walks every item and
 * writes each non-empty trimmed zid text back as NATURENAME for that item's ID, then rebinds.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Product_Product_Nature : System.Web.UI.Page,IRequiresSessionState
{
    PririVel.ziduan bllziduan = new PririVel.ziduan();
    PririVel.GetPublic Get = new PririVel.GetPublic();


    protected void Page_Load(object sender, EventArgs e)
    {
        if (Get.VerifyLogin() != true)
        {
            Alert.AlertMsg("您没有登录系统", "/Admin/Login.aspx");
        }
        else
        {
            if (!IsPostBack)
            {
                ZiduanBind();
            }
        }
    }
    public void ZiduanBind()
    {
        DataSet ds = new DataSet();
        ds = bllziduan.GetList("", " order by id asc");
        ziduan.DataSource = ds.Tables[0].DefaultView;
        ziduan.DataKeyField = "ID";
        ziduan.DataBind();
    }
    protected void Save_Click(object sender, EventArgs e)
    {
        for (int j = 0; j < ziduan.Items.Count; j++)
        {
            TextBox TZIDUAN = (TextBox)(ziduan.Items[j].FindControl("zid"));
            int id = (int)(ziduan.DataKeys[ziduan.Items[j].ItemIndex]);
            // Blank boxes are skipped, so this handler cannot clear a name; single quotes are
            // doubled to stay inside the SQL string literal.
            if (TZIDUAN.Text.ToString().Trim()!="")
            {
                Get.Execute("update ELMEVEX_NATURE set NATURENAME='" + TZIDUAN.Text.ToString().Trim().Replace("'", "''") + "' where ID=" + id + "");
            }
        }
        ZiduanBind();
        Alert.AlertRedirect("修改成功", this.Page);

    }
}
