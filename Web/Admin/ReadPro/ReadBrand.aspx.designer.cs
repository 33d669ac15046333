public partial class Admin_ReadPro_ReadBrand {
    protected global::System.Web.UI.WebControls.DropDownList sjid;
}
