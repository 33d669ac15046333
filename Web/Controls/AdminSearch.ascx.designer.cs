public partial class Controls_AdminSearch {
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
    protected global::System.Web.UI.WebControls.Repeater ProductList;
}
