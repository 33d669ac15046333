public partial class Controls_Class {
    protected global::System.Web.UI.WebControls.HyperLink ClassName;
    protected global::System.Web.UI.WebControls.Label ChildName;
    protected global::System.Web.UI.WebControls.Label SortsName;
    protected global::System.Web.UI.WebControls.Image ProImage;
    protected global::System.Web.UI.WebControls.Repeater ProductList;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
}
