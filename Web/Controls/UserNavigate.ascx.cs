/*
 * Highlights the current entry in the user-centre menu. It reads the "url" query value and adds
 * the CSS class "on" to the matching menu control. An empty value highlights repass. Any value
 * that matches no case leaves every entry unhighlighted.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;

public partial class Controls_UserNavigate : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The value is trimmed, so surrounding spaces still match a case.
        string url = Request.QueryString["url"].ToString().Trim();
        switch (url)
        {
            case "goods":
                this.goods.Attributes.Add("class", "on");
                break;
            case "receiveaddr":
                this.receiveaddr.Attributes.Add("class", "on");
                break;
            case "addtocart":
                this.addtocart.Attributes.Add("class", "on");
                break;
            case "profile":
                this.profile.Attributes.Add("class", "on");
                break;
            case "changepass":
                this.changepass.Attributes.Add("class", "on");
                break;
            case "customerinfo":
                this.customerinfo.Attributes.Add("class", "on");
                break;
            // An empty string maps to the repass entry and not to a default page.
            case "":
                this.repass.Attributes.Add("class", "on");
                break;
            case "mydeposit":
                this.mydeposit.Attributes.Add("class", "on");
                break;
            case "statinfo":
                this.statinfo.Attributes.Add("class", "on");
                break;    
        }
    }
}
