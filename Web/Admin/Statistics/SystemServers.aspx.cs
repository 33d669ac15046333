/*
 * Shows facts about the host machine, the ASP.NET runtime and the current request in labels for a
 * logged-in admin. Page_Load checks login through bll.VerifyLogin and, on first load only, calls
 * Bind. Bind reads environment variables, Server and Request.ServerVariables into one label each.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;

public partial class Admin_Statistics_SystemServers : System.Web.UI.Page
{
    PririVel.GetPublic bll = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A failed check shows a message pointing to the login page, and Bind is skipped.
        if (!bll.VerifyLogin())
        {
            Alert.AlertMsg("你尚未登录, 请登录", "/Admin/Login.aspx");
        }
        else if (!IsPostBack)
        {
            //绑定服务器信息
            Bind();
        }
    }
    //绑定服务器信息
    public void Bind()
    {
        //逻辑CPU数量 
        String cpu = System.Environment.GetEnvironmentVariable("NUMBER_OF_PROCESSORS");
        // If NUMBER_OF_PROCESSORS is unset, cpu is null and the label shows only the suffix text.
        this.CpuSum.Text = cpu + "个逻辑CPU";
        //服务器名
        string hostName = Server.MachineName;
        this.MachineName.Text = hostName;
        //IIS 服务器名
        string serverName = Request.ServerVariables["SERVER_NAME"];
        this.ServerName.Text = serverName;
        //服务器物理路径
        string physicalPath = Request.ServerVariables["APPL_PHYSICAL_PATH"];
        this.ServerPath.Text = physicalPath;
        //请求处理时间
        int timeout = Server.ScriptTimeout;
        // ScriptTimeout is in seconds.
        string timeoutText = timeout.ToString();
        this.ServerTimeOut.Text = timeoutText;
        //server 操作系统
        string osVersion = System.Environment.OSVersion.ToString();
        this.ServerOS.Text = osVersion;
        //server net版本
        string netVersion = "Framework " + System.Environment.Version.ToString();
        this.ServerNet.Text = netVersion;
        //服务器 cpu
        string cpuType = System.Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
        this.CpuType.Text = cpuType;
        //server web 服务器
        string webServer = Request.ServerVariables["SERVER_SOFTWARE"];
        this.ServerSoft.Text = webServer;
        //server 时区
        string timeZone = (DateTime.Now - System.DateTime.UtcNow).TotalHours > 0 ? "+" + (DateTime.Now - System.DateTime.UtcNow).TotalHours.ToString() : (DateTime.Now - System.DateTime.UtcNow).TotalHours.ToString();
        // The offset is local time minus UTC in hours, with "+" added only when it is positive, so
        // UTC+8 shows about "+8" and UTC-5 about "-5". Now and UtcNow are separate clock reads, so
        // the number may carry a tiny fraction.
        this.ServerArea.Text = timeZone;
    }
}
