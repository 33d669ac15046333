public partial class Admin_News_Bottom_Help {
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
    protected global::System.Web.UI.WebControls.DataList HelpList;
    protected global::System.Web.UI.WebControls.Button SelectAll;
}
