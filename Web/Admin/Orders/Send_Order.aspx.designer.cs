public partial class Admin_Orders_Send_Order {
    protected global::System.Web.UI.WebControls.Label GoodOrder;
    protected global::System.Web.UI.WebControls.Label OrderGood;
    protected global::System.Web.UI.WebControls.Label Goods;
    protected new global::System.Web.UI.WebControls.Label User;
    // Found by its ID: Mono's page compiler looks fields up ignoring case, takes the field username for it and never sets this one.
    protected global::System.Web.UI.WebControls.Label UserName { get { return (global::System.Web.UI.WebControls.Label)FindControl("UserName"); } }
    protected global::System.Web.UI.WebControls.Label realname;
    protected global::System.Web.UI.WebControls.Label recepit;
    protected global::System.Web.UI.WebControls.Label address;
    protected global::System.Web.UI.WebControls.Label postcode;
    protected global::System.Web.UI.WebControls.Label usertel;
    protected global::System.Web.UI.WebControls.Label useremail;
    protected global::System.Web.UI.WebControls.DataList Purchase;
}
