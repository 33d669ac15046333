public partial class Controls_CartOne {
    protected global::System.Web.UI.WebControls.HyperLink continu;
    protected global::System.Web.UI.WebControls.HyperLink checkout;
    protected global::System.Web.UI.WebControls.DataList ShowCart;
    protected global::System.Web.UI.WebControls.Label realTotal;
    protected global::System.Web.UI.WebControls.Label totalPrice;
    protected global::System.Web.UI.WebControls.Label totalSpare;
    protected global::System.Web.UI.WebControls.Label percentSpare;
}
