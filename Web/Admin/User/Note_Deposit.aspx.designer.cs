public partial class Admin_User_Note_Deposit {
    protected global::System.Web.UI.WebControls.Label UserName;
    protected global::System.Web.UI.WebControls.Label content;
}
