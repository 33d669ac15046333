public partial class Admin_News_NewsClass {
    protected global::System.Web.UI.WebControls.DataList NewsClass;
    protected global::System.Web.UI.WebControls.TextBox category;
    protected global::System.Web.UI.WebControls.TextBox categoryorder;
    protected global::System.Web.UI.WebControls.TextBox photo;
}
