public partial class Controls_Register {
    protected global::System.Web.UI.WebControls.TextBox username;
    protected global::System.Web.UI.WebControls.TextBox PassWord;
    protected global::System.Web.UI.WebControls.TextBox Question;
    protected global::System.Web.UI.WebControls.TextBox Answer;
    protected global::System.Web.UI.WebControls.RadioButtonList Sex;
    protected global::System.Web.UI.WebControls.DropDownList TPL_prov;
    protected global::System.Web.UI.WebControls.DropDownList TPL_city;
    protected global::System.Web.UI.WebControls.TextBox address;
    protected global::System.Web.UI.WebControls.TextBox useremail;
    protected global::System.Web.UI.WebControls.TextBox realname;
    protected global::System.Web.UI.WebControls.TextBox usertel;
    protected global::System.Web.UI.WebControls.TextBox mobile;
    protected global::System.Web.UI.WebControls.TextBox userqq;
    protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
}
