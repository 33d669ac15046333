public partial class Controls_MyOrderList {
    protected global::System.Web.UI.WebControls.TextBox text_Search;
    protected global::System.Web.UI.WebControls.Repeater OrderList;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
}
