public partial class Admin_User_Advertising_User {
    protected global::System.Web.UI.HtmlControls.HtmlTextArea book;
}
