public partial class Admin_SystemSet_Pay_Set {
    protected global::System.Web.UI.WebControls.TextBox westid;
    protected global::System.Web.UI.WebControls.TextBox westback;
    protected global::System.Web.UI.WebControls.TextBox chinaid;
    protected global::System.Web.UI.WebControls.TextBox chinakey;
    protected global::System.Web.UI.WebControls.TextBox chinaback;
    protected global::System.Web.UI.WebControls.TextBox TenPayKey;
    protected global::System.Web.UI.WebControls.TextBox alipay_partner;
    protected global::System.Web.UI.WebControls.TextBox alipay_key;
    protected global::System.Web.UI.WebControls.TextBox seller_email;
    protected global::System.Web.UI.WebControls.TextBox subject;
    protected global::System.Web.UI.WebControls.TextBox deliveryidorder;
    protected global::System.Web.UI.WebControls.CheckBox Pay1;
    protected global::System.Web.UI.WebControls.CheckBox Pay2;
    protected global::System.Web.UI.WebControls.CheckBox Pay3;
    protected global::System.Web.UI.WebControls.CheckBox Pay4;
    protected global::System.Web.UI.WebControls.RadioButton openpayYes;
    protected global::System.Web.UI.WebControls.RadioButton openpayNo;
    protected global::System.Web.UI.WebControls.DataList Delivery;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea bank;
}
