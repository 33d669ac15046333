public partial class Controls_Remittance {
    // Found by its ID: Mono's page compiler looks fields up ignoring case and would also find the field UserName.
    protected global::System.Web.UI.WebControls.Label userName { get { return (global::System.Web.UI.WebControls.Label)FindControl("userName"); } }
    protected global::System.Web.UI.WebControls.DropDownList paymethord;
    protected global::System.Web.UI.WebControls.TextBox remitname;
    protected global::System.Web.UI.WebControls.TextBox banknum;
    protected global::System.Web.UI.WebControls.TextBox remitmoney;
    protected global::System.Web.UI.WebControls.TextBox tradenum;
    protected global::System.Web.UI.WebControls.TextBox remitdate;
}
