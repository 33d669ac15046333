public partial class Admin_Product_Product_Discount {
    protected global::System.Web.UI.WebControls.DataList DisCount;
    protected global::System.Web.UI.WebControls.DropDownList category;
    protected global::System.Web.UI.WebControls.DropDownList grp;
    protected global::System.Web.UI.WebControls.DropDownList type;
    protected global::System.Web.UI.WebControls.TextBox zhekous;
    protected global::System.Web.UI.WebControls.TextBox jiakuan;
}
