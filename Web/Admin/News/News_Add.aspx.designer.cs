public partial class Admin_News_News_Add {
    protected global::System.Web.UI.WebControls.DropDownList category;
    protected global::System.Web.UI.WebControls.TextBox newsname;
    protected global::System.Web.UI.WebControls.TextBox addname;
    protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;
}
