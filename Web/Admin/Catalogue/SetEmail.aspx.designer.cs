public partial class Admin_Catalogue_SetEmail {
    protected global::System.Web.UI.WebControls.TextBox webbj5;
    protected global::System.Web.UI.WebControls.TextBox webbj6;
    protected global::System.Web.UI.WebControls.TextBox webbj7;
    protected global::System.Web.UI.WebControls.TextBox webbj8;
    protected global::System.Web.UI.WebControls.TextBox webbj9;
}
