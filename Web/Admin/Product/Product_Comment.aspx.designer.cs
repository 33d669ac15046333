public partial class Admin_Product_Product_Comment {
    // A property, not a field: Mono's page compiler looks fields up ignoring case and would also find the field review.
    protected global::System.Web.UI.WebControls.DataList Review { get; set; }
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
    protected global::System.Web.UI.WebControls.Button SelectAll;
}
