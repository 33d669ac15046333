public partial class Controls_InFashion {
    protected global::System.Web.UI.WebControls.Image InFashion1;
    protected global::System.Web.UI.WebControls.Image InFashion2;
    protected global::System.Web.UI.WebControls.Repeater InFash;
}
