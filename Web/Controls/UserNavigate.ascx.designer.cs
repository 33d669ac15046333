public partial class Controls_UserNavigate {
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl profile;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl changepass;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl goods;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl mydeposit;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl addtocart;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl receiveaddr;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl customerinfo;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl repass;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl statinfo;
}
