public partial class Admin_SystemSet_Template {
    protected global::System.Web.UI.WebControls.DataList ImageFile;
}
