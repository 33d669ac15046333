public partial class Admin_User_Grade_User {
    protected global::System.Web.UI.WebControls.DataList GradeUser;
    protected global::System.Web.UI.WebControls.TextBox grpname;
    protected global::System.Web.UI.WebControls.TextBox grpscore;
    protected global::System.Web.UI.WebControls.TextBox grporder;
    protected global::System.Web.UI.WebControls.TextBox price;
    protected global::System.Web.UI.WebControls.TextBox Grade;
}
