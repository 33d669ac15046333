public partial class Controls_RecommentProduct {
    protected global::System.Web.UI.WebControls.Image RecommentImage;
    protected global::System.Web.UI.WebControls.Repeater RecommentProduct;
}
