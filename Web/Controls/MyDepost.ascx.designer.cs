public partial class Controls_MyDepost {
    protected global::System.Web.UI.WebControls.Repeater MyDepostList;
}
