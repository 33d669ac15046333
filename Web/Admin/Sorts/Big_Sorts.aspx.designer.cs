public partial class Admin_Sorts_Big_Sorts {
    protected global::System.Web.UI.WebControls.DataList Category;
    protected global::System.Web.UI.WebControls.TextBox photo;
    protected global::System.Web.UI.WebControls.TextBox Categorys;
    protected global::System.Web.UI.WebControls.TextBox categoryorder;
}
