public partial class Admin_News_Add_Help {
    protected global::System.Web.UI.WebControls.DropDownList classs;
    protected global::System.Web.UI.WebControls.DropDownList HelpClass;
    protected global::System.Web.UI.WebControls.TextBox HClassName;
    protected global::System.Web.UI.WebControls.HiddenField HClassID;
    protected new global::System.Web.UI.WebControls.TextBox Title;
    protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;
}
