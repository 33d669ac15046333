public partial class Admin_Upload_Uploads {
    protected global::System.Web.UI.WebControls.FileUpload File1;
    protected global::System.Web.UI.WebControls.FileUpload File2;
    protected global::System.Web.UI.WebControls.FileUpload File3;
    protected global::System.Web.UI.WebControls.FileUpload File4;
    protected global::System.Web.UI.WebControls.FileUpload File5;
    protected global::System.Web.UI.WebControls.FileUpload File6;
    protected global::System.Web.UI.WebControls.FileUpload File7;
    protected global::System.Web.UI.WebControls.FileUpload File8;
    protected global::System.Web.UI.WebControls.FileUpload File9;
    protected global::System.Web.UI.WebControls.FileUpload File10;
}
