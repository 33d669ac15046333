public partial class Controls_HelpNavigate {
    protected global::System.Web.UI.WebControls.Repeater HelpNavigate;
}
