public partial class Controls_Message {
    protected global::System.Web.UI.WebControls.Image MessageImage;
    protected global::System.Web.UI.WebControls.Repeater MessageList;
    protected global::Wuqi.Webdiyer.AspNetPager Pager;
    protected global::System.Web.UI.WebControls.TextBox name;
    protected global::System.Web.UI.WebControls.TextBox email;
    protected global::System.Web.UI.WebControls.TextBox qq;
    protected global::System.Web.UI.WebControls.TextBox web;
    protected global::System.Web.UI.WebControls.TextBox city;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea word;
    protected global::System.Web.UI.WebControls.RadioButton Sex1;
    protected global::System.Web.UI.WebControls.RadioButton Sex2;
    protected global::System.Web.UI.WebControls.RadioButton Sex3;
    protected global::System.Web.UI.WebControls.RadioButton Title1;
    protected global::System.Web.UI.WebControls.RadioButton Title2;
    protected global::System.Web.UI.WebControls.RadioButton Title3;
    protected global::System.Web.UI.WebControls.RadioButton Title4;
    protected global::System.Web.UI.WebControls.RadioButton Title5;
}
