public partial class Controls_Material {
    protected global::System.Web.UI.WebControls.Label UserName;
    protected global::System.Web.UI.WebControls.Label GroupName;
    protected global::System.Web.UI.WebControls.TextBox useremail;
    protected global::System.Web.UI.WebControls.TextBox realname;
    protected global::System.Web.UI.WebControls.TextBox Question;
    protected global::System.Web.UI.WebControls.TextBox answer;
}
