public partial class Admin_User_Reg_User_Set {
    protected global::System.Web.UI.WebControls.RadioButton SexYes;
    protected global::System.Web.UI.WebControls.RadioButton SexNo;
    protected global::System.Web.UI.WebControls.RadioButton TPLYes;
    protected global::System.Web.UI.WebControls.RadioButton TPLNo;
    protected global::System.Web.UI.WebControls.RadioButton AddressYes;
    protected global::System.Web.UI.WebControls.RadioButton AddressNo;
    protected global::System.Web.UI.WebControls.RadioButton useremailYes;
    protected global::System.Web.UI.WebControls.RadioButton useremailNo;
    protected global::System.Web.UI.WebControls.RadioButton realnameYes;
    protected global::System.Web.UI.WebControls.RadioButton realnameNo;
    protected global::System.Web.UI.WebControls.RadioButton usertelYes;
    protected global::System.Web.UI.WebControls.RadioButton usertelNo;
    protected global::System.Web.UI.WebControls.RadioButton mobileYes;
    protected global::System.Web.UI.WebControls.RadioButton mobileNo;
    protected global::System.Web.UI.WebControls.RadioButton userqqYes;
    protected global::System.Web.UI.WebControls.RadioButton userqqNo;
}
