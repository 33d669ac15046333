public partial class Admin_Catalogue_EmailList {
    protected global::System.Web.UI.WebControls.TextBox selectkey;
    protected global::System.Web.UI.WebControls.Label PageCount;
    protected global::System.Web.UI.WebControls.DataList EmailList;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
    protected global::System.Web.UI.WebControls.Button SelectAll;
}
