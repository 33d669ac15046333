public partial class Admin_User_RetrievePassWord {
    protected global::System.Web.UI.WebControls.TextBox UserName;
    protected global::System.Web.UI.WebControls.DropDownList ProBlem;
    protected global::System.Web.UI.WebControls.TextBox Answer;
}
