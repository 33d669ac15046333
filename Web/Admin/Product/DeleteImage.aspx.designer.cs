public partial class Admin_Product_DeleteImage {
    protected global::System.Web.UI.WebControls.CheckBox Product;
    protected global::System.Web.UI.WebControls.CheckBox AD;
    protected global::System.Web.UI.WebControls.CheckBox Brand;
}
