public partial class Controls_UpdatePassWord {
    // Found by its ID: Mono's page compiler looks fields up ignoring case and would also find the field UserName.
    protected global::System.Web.UI.WebControls.HiddenField username { get { return (global::System.Web.UI.WebControls.HiddenField)FindControl("username"); } }
    protected global::System.Web.UI.WebControls.TextBox password;
    protected global::System.Web.UI.WebControls.TextBox password1;
}
