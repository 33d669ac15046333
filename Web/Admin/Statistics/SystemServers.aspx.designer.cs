public partial class Admin_Statistics_SystemServers {
    protected global::System.Web.UI.WebControls.Label ServerName;
    protected global::System.Web.UI.WebControls.Label MachineName;
    protected global::System.Web.UI.WebControls.Label ServerOS;
    protected global::System.Web.UI.WebControls.Label ServerNet;
    protected global::System.Web.UI.WebControls.Label ServerSoft;
    protected global::System.Web.UI.WebControls.Label ServerPath;
    protected global::System.Web.UI.WebControls.Label ServerTimeOut;
    protected global::System.Web.UI.WebControls.Label CpuSum;
    protected global::System.Web.UI.WebControls.Label CpuType;
    protected global::System.Web.UI.WebControls.Label ServerArea;
}
