public partial class Admin_User_AddManage_User {
    protected global::System.Web.UI.WebControls.TextBox ManageU;
    protected global::System.Web.UI.WebControls.TextBox Pwd;
    protected global::System.Web.UI.WebControls.DropDownList ProBlem;
    protected global::System.Web.UI.WebControls.TextBox Answer;
    protected global::System.Web.UI.WebControls.Repeater Mea;
    protected global::System.Web.UI.WebControls.Repeater ShortcutsRepeater;
    protected global::System.Web.UI.WebControls.HiddenField ManageUser_ctl00_MangeMenu;
    protected global::System.Web.UI.WebControls.HiddenField ManageUser_ctl00_ShortMenu;
}
