public partial class Admin_Shop_PresentProjectManage {
    protected global::System.Web.UI.WebControls.DataList Folder;
}
