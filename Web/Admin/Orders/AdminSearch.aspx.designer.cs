public partial class Admin_Orders_AdminSearch {
    protected global::System.Web.UI.WebControls.Repeater ProductList;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
}
