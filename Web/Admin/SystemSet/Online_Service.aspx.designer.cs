public partial class Admin_SystemSet_Online_Service {
    protected global::System.Web.UI.WebControls.DataList Online;
    protected global::System.Web.UI.WebControls.TextBox title;
    protected global::System.Web.UI.WebControls.DropDownList Otype;
    protected global::System.Web.UI.WebControls.TextBox lnum;
    protected global::System.Web.UI.WebControls.TextBox ord;
}
