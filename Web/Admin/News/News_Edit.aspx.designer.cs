public partial class Admin_News_News_Edit {
    protected global::System.Web.UI.WebControls.TextBox newsname;
    protected global::System.Web.UI.WebControls.TextBox addname;
    protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;
    protected global::System.Web.UI.WebControls.DropDownList category;
    protected new global::System.Web.UI.WebControls.HiddenField ID;
}
