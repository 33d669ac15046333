public partial class Admin_Statistics_Member_Statistics {
    protected global::System.Web.UI.WebControls.TextBox AjaxDateFrom;
    protected global::System.Web.UI.WebControls.TextBox AjaxDateTo;
    protected global::System.Web.UI.WebControls.TextBox namekey;
    protected global::System.Web.UI.WebControls.CheckBox Fuzzy;
    protected global::System.Web.UI.WebControls.DataList UserList;
    protected global::System.Web.UI.WebControls.Label Num;
    protected global::System.Web.UI.WebControls.Label PageNum;
    protected global::System.Web.UI.WebControls.Label PageEnd;
    protected global::System.Web.UI.WebControls.Label PageCount;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton4;
    protected global::System.Web.UI.WebControls.TextBox PageSize;
}
