public partial class Admin_SystemSet_Delivery {
    protected global::System.Web.UI.WebControls.DataList Delivery;
    protected global::System.Web.UI.WebControls.DropDownList classid;
    protected global::System.Web.UI.WebControls.DropDownList categoryid;
    protected global::System.Web.UI.WebControls.DropDownList sortsid;
    protected global::System.Web.UI.WebControls.TextBox deliveryidorder;
    protected global::System.Web.UI.WebControls.TextBox price1;
    protected global::System.Web.UI.WebControls.TextBox price2;
    protected global::System.Web.UI.WebControls.TextBox shoushuliang;
}
