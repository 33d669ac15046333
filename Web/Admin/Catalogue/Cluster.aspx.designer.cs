public partial class Admin_Catalogue_Cluster {
    protected global::System.Web.UI.WebControls.TextBox tomail;
    protected new global::System.Web.UI.WebControls.TextBox Title;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea content;
}
