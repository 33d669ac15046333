public partial class Admin_SystemSet_Provice {
    protected global::System.Web.UI.WebControls.DataList Provice;
    protected global::System.Web.UI.WebControls.TextBox category;
    protected global::System.Web.UI.WebControls.TextBox categoryorder;
}
