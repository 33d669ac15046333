public partial class Admin_User_Manage_User {
    protected global::System.Web.UI.WebControls.DataList ManageUser;
    protected global::System.Web.UI.WebControls.Repeater Mea;
    protected global::System.Web.UI.WebControls.HiddenField Admin_ID;
    protected global::System.Web.UI.WebControls.HiddenField Admin_Menu;
    protected global::System.Web.UI.WebControls.Repeater ShortcutsRepeater;
    protected global::System.Web.UI.WebControls.HiddenField Shortcuts_ID;
    protected global::System.Web.UI.WebControls.HiddenField Shortcuts_Menu;
}
