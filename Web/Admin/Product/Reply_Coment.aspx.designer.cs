public partial class Admin_Product_Reply_Coment {
    protected global::System.Web.UI.WebControls.Label reviewcontent;
    protected global::System.Web.UI.WebControls.HiddenField reviewid;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea reply;
}
