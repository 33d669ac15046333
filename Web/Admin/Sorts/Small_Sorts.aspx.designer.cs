public partial class Admin_Sorts_Small_Sorts {
    protected global::System.Web.UI.WebControls.DropDownList Category;
    protected global::System.Web.UI.WebControls.Label Cate;
    protected global::System.Web.UI.WebControls.HiddenField categoryid;
    protected global::System.Web.UI.WebControls.DataList SmallSort;
    protected global::System.Web.UI.WebControls.TextBox sort;
    protected global::System.Web.UI.WebControls.TextBox sortsorder;
}
