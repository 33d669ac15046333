public partial class Admin_SystemSet_City {
    protected global::System.Web.UI.WebControls.DropDownList Provice;
    protected global::System.Web.UI.WebControls.HiddenField categoryid;
    protected global::System.Web.UI.WebControls.DataList CityList;
    protected global::System.Web.UI.WebControls.TextBox sort;
    protected global::System.Web.UI.WebControls.TextBox sortsorder;
}
