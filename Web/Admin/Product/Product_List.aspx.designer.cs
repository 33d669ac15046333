public partial class Admin_Product_Product_List {
    protected global::System.Web.UI.WebControls.DropDownList selectm;
    protected global::System.Web.UI.WebControls.TextBox selectkey;
    protected global::System.Web.UI.WebControls.DropDownList Categoryid;
    protected global::System.Web.UI.WebControls.DropDownList pageList;
    protected global::System.Web.UI.WebControls.Label PageCount;
    protected global::System.Web.UI.WebControls.DataList ProList;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
    protected global::System.Web.UI.WebControls.Button SelectAll;
    protected global::System.Web.UI.WebControls.DropDownList category;
    protected global::System.Web.UI.WebControls.DropDownList sorts;
    protected global::System.Web.UI.WebControls.HiddenField Dis;
}
