public partial class Admin_SystemSet_SetShowNum {
    protected global::System.Web.UI.WebControls.TextBox newProduct;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.TextBox TextBox2;
}
