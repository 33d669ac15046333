public partial class Admin_Default {
    protected global::System.Web.UI.WebControls.Repeater Mea;
    protected global::System.Web.UI.WebControls.Repeater LNKMark;
    protected global::System.Web.UI.WebControls.Label UserCount;
    protected global::System.Web.UI.WebControls.Label Deposits;
    protected global::System.Web.UI.WebControls.Label OrderSumPaid;
    protected global::System.Web.UI.WebControls.Label Manager;
}
