public partial class Controls_ShoppingCart {
    protected global::System.Web.UI.WebControls.Repeater CartList;
    protected global::System.Web.UI.WebControls.HyperLink btn_shopping;
    protected global::System.Web.UI.WebControls.HyperLink btn_order;
}
