public partial class Controls_Search {
    protected global::System.Web.UI.WebControls.Label SortName;
    protected global::System.Web.UI.WebControls.Label SortsName;
    protected global::System.Web.UI.WebControls.Image ProImage;
    protected global::System.Web.UI.WebControls.Repeater ProductList;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
}
