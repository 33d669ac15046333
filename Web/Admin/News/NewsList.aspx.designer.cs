public partial class Admin_News_NewsList {
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
    protected global::System.Web.UI.WebControls.DataList NewsList;
    protected global::System.Web.UI.WebControls.Button SelectAll;
}
