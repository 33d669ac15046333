public partial class Controls_UserAgreement {
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl userAgrDiv;
}
