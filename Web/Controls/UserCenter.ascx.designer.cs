public partial class Controls_UserCenter {
    protected global::System.Web.UI.WebControls.PlaceHolder UserCenter;
}
