public partial class Admin_User_Single_Deposit_User {
    protected global::System.Web.UI.WebControls.DataList Deposit;
    protected global::System.Web.UI.WebControls.Label Num;
    protected global::System.Web.UI.WebControls.Label PageNum;
    protected global::System.Web.UI.WebControls.Label PageEnd;
    protected global::System.Web.UI.WebControls.Label PageCount;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton4;
    protected global::System.Web.UI.WebControls.TextBox PageSize;
    protected global::System.Web.UI.WebControls.Button SelectAll;
}
