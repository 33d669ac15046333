public partial class Admin_Links_Picture_Links {
    protected global::System.Web.UI.WebControls.DataList ImgLink;
    protected global::System.Web.UI.WebControls.TextBox linkname;
    protected global::System.Web.UI.WebControls.TextBox linkurl;
    protected global::System.Web.UI.WebControls.TextBox linkorder;
    protected global::System.Web.UI.WebControls.TextBox linkimg;
}
