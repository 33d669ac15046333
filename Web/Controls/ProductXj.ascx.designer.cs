public partial class Controls_ProductXj {
    protected global::System.Web.UI.WebControls.HyperLink ClassName;
    protected global::System.Web.UI.WebControls.HyperLink ChildName;
    protected global::System.Web.UI.WebControls.Label ThisName;
    protected global::System.Web.UI.WebControls.Image ShowImage;
    protected global::System.Web.UI.WebControls.Label proName;
    protected global::System.Web.UI.WebControls.Label proBrand;
    protected new global::System.Web.UI.WebControls.HiddenField ID;
    protected global::System.Web.UI.WebControls.Label proIntro;
    protected global::System.Web.UI.WebControls.Label Introduce;
    protected global::System.Web.UI.WebControls.Label proGrade;
    protected global::System.Web.UI.WebControls.Label proPrice;
    protected global::System.Web.UI.WebControls.Label RealPrice;
    protected global::System.Web.UI.WebControls.DropDownList Color;
    protected global::System.Web.UI.WebControls.DropDownList Size;
    protected global::System.Web.UI.WebControls.TextBox ProductNum;
    protected global::System.Web.UI.WebControls.Label proDetail;
    protected global::System.Web.UI.WebControls.Label proContent;
    protected global::System.Web.UI.WebControls.Label ReviewNum;
    protected global::System.Web.UI.WebControls.Repeater Reviews;
    protected global::System.Web.UI.WebControls.Repeater Relateds;
    protected global::System.Web.UI.WebControls.TextBox ReviewContent;
}
