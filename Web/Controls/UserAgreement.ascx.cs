/*
 * On first load, shows the agreement text. The SysCon column of the first row returned by
 * GetPublic.GetList(" def") is written into userAgrDiv as raw HTML. A null or empty result leaves
 * the div as it is declared in markup.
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
using SessionOprate;

public partial class Controls_UserAgreement : System.Web.UI.UserControl
{
    private GetPublic bll_public = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack) BindAgreement();
    }
    private void BindAgreement()
    {
        DataSet ds = new DataSet();
        ds = bll_public.GetList(" def");
        if (ds != null && ds.Tables[0].Rows.Count > 0)
        {
            userAgrDiv.InnerHtml = ds.Tables[0].Rows[0]["SysCon"].ToString();
        }
    }
}
