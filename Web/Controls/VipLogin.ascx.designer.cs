public partial class Controls_VipLogin {
    protected global::System.Web.UI.WebControls.TextBox UserName;
    protected global::System.Web.UI.WebControls.TextBox PassWord;
    protected global::System.Web.UI.WebControls.TextBox Number;
}
