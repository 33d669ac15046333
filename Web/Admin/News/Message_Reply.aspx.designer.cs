public partial class Admin_News_Message_Reply {
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea words;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea reply;
    protected global::System.Web.UI.WebControls.HiddenField MessageID;
    protected global::System.Web.UI.WebControls.RadioButton IsYes;
    protected global::System.Web.UI.WebControls.RadioButton IsNo;
}
