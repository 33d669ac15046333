public partial class Admin_User_Input_Depost {
    protected global::System.Web.UI.WebControls.Label UserName;
    // Found by its ID: Mono's page compiler looks fields up ignoring case and would also find the field Deposit.
    protected global::System.Web.UI.WebControls.TextBox deposit { get { return (global::System.Web.UI.WebControls.TextBox)FindControl("deposit"); } }
    protected global::System.Web.UI.HtmlControls.HtmlTextArea Content;
}
