public partial class Controls_Login {
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl login_Dl;
    protected global::System.Web.UI.WebControls.Image LoginImage;
    protected global::System.Web.UI.WebControls.TextBox UserName;
    protected global::System.Web.UI.WebControls.TextBox PassWord;
    protected global::System.Web.UI.WebControls.TextBox Number;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl login_Yz;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl loginCont;
    protected global::System.Web.UI.WebControls.Label ShopUserName;
    protected global::System.Web.UI.WebControls.Label GradeName;
    protected global::System.Web.UI.WebControls.Label ProNum;
    protected global::System.Web.UI.WebControls.Label TotalPrice;
}
