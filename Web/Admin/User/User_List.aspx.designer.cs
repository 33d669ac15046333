public partial class Admin_User_User_List {
    protected global::System.Web.UI.WebControls.TextBox namekey;
    protected global::System.Web.UI.WebControls.CheckBox Fuzzy;
    protected global::System.Web.UI.WebControls.Label PageCount;
    protected global::System.Web.UI.WebControls.DataList ProList;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
    protected global::System.Web.UI.WebControls.Button SelectAll;
}
