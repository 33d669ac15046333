public partial class Controls_Sorts {
    protected global::System.Web.UI.WebControls.Repeater Sorts;
}
