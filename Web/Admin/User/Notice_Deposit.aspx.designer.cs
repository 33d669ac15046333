public partial class Admin_User_Notice_Deposit {
    protected global::System.Web.UI.WebControls.TextBox realname;
    protected global::System.Web.UI.WebControls.Label PageCount;
    protected global::System.Web.UI.WebControls.DataList Deposit;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
}
