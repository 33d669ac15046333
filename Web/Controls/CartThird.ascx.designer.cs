public partial class Controls_CartThird {
    protected global::System.Web.UI.WebControls.Label OrderGoods;
    protected global::System.Web.UI.WebControls.DataList ShowCart;
    protected global::System.Web.UI.WebControls.Label weight;
    protected global::System.Web.UI.WebControls.Label recepit;
    protected global::System.Web.UI.WebControls.Label useremail;
    protected global::System.Web.UI.WebControls.Label useraddr;
    protected global::System.Web.UI.WebControls.Label usertel;
    protected global::System.Web.UI.WebControls.Label userpost;
    protected global::System.Web.UI.WebControls.Label realTotal;
    protected global::System.Web.UI.WebControls.Label express;
    protected global::System.Web.UI.WebControls.Label OrderTotal;
    protected global::System.Web.UI.WebControls.Label Delivery;
    protected global::System.Web.UI.WebControls.Label subject;
}
