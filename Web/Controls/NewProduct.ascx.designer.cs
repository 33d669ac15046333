public partial class Controls_NewProduct {
    protected global::System.Web.UI.WebControls.HyperLink NewMore;
    protected global::System.Web.UI.WebControls.Repeater NewProduct;
}
