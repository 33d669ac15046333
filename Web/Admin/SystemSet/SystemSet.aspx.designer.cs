public partial class Admin_SystemSet_SystemSet {
    protected global::System.Web.UI.WebControls.TextBox weburl;
    protected global::System.Web.UI.WebControls.TextBox webname;
    protected global::System.Web.UI.WebControls.TextBox webemail;
    protected global::System.Web.UI.WebControls.TextBox address;
    protected global::System.Web.UI.WebControls.TextBox postcode;
    protected global::System.Web.UI.WebControls.TextBox tel;
    protected global::System.Web.UI.WebControls.TextBox qq;
    protected global::System.Web.UI.WebControls.TextBox copyright;
    protected global::System.Web.UI.WebControls.TextBox webbj1;
    protected global::System.Web.UI.WebControls.TextBox webimg9;
    protected global::System.Web.UI.WebControls.TextBox webimg10;
    protected global::System.Web.UI.WebControls.TextBox title;
    protected global::System.Web.UI.WebControls.TextBox keywords;
    protected global::System.Web.UI.WebControls.TextBox keywords1;
    protected global::System.Web.UI.WebControls.TextBox keywords2;
    protected global::System.Web.UI.WebControls.TextBox keywords3;
    protected global::System.Web.UI.WebControls.TextBox keywords4;
    protected global::System.Web.UI.WebControls.TextBox keywords5;
    protected global::System.Web.UI.WebControls.TextBox weblogo;
    protected global::System.Web.UI.WebControls.TextBox TextContent;
    protected global::System.Web.UI.WebControls.TextBox ImageMarkUrl;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea content;
    protected new global::System.Web.UI.WebControls.HiddenField ID;
    protected global::System.Web.UI.WebControls.RadioButton CloseMark;
    protected global::System.Web.UI.WebControls.RadioButton ImageMark;
    protected global::System.Web.UI.WebControls.RadioButton TextMark;
}
