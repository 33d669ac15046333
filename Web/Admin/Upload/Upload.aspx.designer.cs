public partial class Admin_Upload_Upload {
    protected global::System.Web.UI.WebControls.HiddenField Path;
    protected global::System.Web.UI.WebControls.FileUpload File1;
}
