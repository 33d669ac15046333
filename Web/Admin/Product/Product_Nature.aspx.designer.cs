public partial class Admin_Product_Product_Nature {
    protected global::System.Web.UI.WebControls.DataList ziduan;
}
