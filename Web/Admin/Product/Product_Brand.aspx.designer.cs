public partial class Admin_Product_Product_Brand {
    protected global::System.Web.UI.WebControls.DataList Brand;
    protected global::System.Web.UI.WebControls.TextBox pingpainame;
    protected global::System.Web.UI.WebControls.TextBox pingpaiphoto;
    protected global::System.Web.UI.WebControls.TextBox pingpaiorder;
}
