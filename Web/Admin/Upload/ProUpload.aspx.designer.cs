public partial class Admin_Upload_ProUpload {
    protected global::System.Web.UI.WebControls.HiddenField Path;
    protected global::System.Web.UI.WebControls.HiddenField tPath;
    protected global::System.Web.UI.WebControls.FileUpload File1;
}
