public partial class Admin_News_ManageMessage {
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
    protected global::System.Web.UI.WebControls.DataList Message;
    protected global::System.Web.UI.WebControls.Button SelectAll;
}
