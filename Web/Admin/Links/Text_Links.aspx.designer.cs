public partial class Admin_Links_Text_Links {
    protected global::System.Web.UI.WebControls.DataList Link;
    protected global::System.Web.UI.WebControls.TextBox linkname;
    protected global::System.Web.UI.WebControls.TextBox linkurl;
    protected global::System.Web.UI.WebControls.TextBox linkorder;
}
