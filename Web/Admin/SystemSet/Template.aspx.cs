/*
 * Lists each subfolder of /Template/PcTemplate as a selectable template with a preview image, and
 * records the chosen folder in an XML file. Page_Load checks the login first, then binds the
 * folder list only on the first request. As each row binds, it reads the site-root template.xml
 * and disables the button of the folder already recorded there. Selecting a row writes the new
 * folder path, rebinds the list and redirects with a message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.IO;

public partial class Admin_SystemSet_Template : System.Web.UI.Page
{
    /// <summary>
    /// Its VerifyLogin result gates every request to this page.
    /// </summary>
    PririVel.GetPublic gp = new PririVel.GetPublic();
    public int ProImages = 0;
    /// <summary>
    /// Set on every load, postbacks included, so the update handler can rebind with it.
    /// </summary>
    public string Path = "";
   
    protected void Page_Load(object sender, EventArgs e)
    {

        ///*2013/9/26  添加权限*/
        if(!gp.VerifyLogin())
        {
               Alert.AlertMsg("您没有登录或登录超时！请重新登录系统...","/Admin/Login.aspx");
            // Skips the folder binding once the login alert has been sent.
            return;
        }
        Path = "/Template/PcTemplate";

        if (!IsPostBack)
        {
            Bind(Path);
        }
    }

    public void Bind(string Path)
    {
        if (System.IO.Directory.Exists(Server.MapPath(Path)))
        {
            String imageName = "", preUrl = "", VirtPath = "";
            System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(Server.MapPath(Path));
            System.IO.FileSystemInfo[] fileArray = directoryInfo.GetDirectories();
            DataTable panel_t = new DataTable("Table");
            panel_t.Columns.Add("Id");
            // The null passed for Id in each row below is filled in as 1, 2, 3 and so on.
            panel_t.Columns[0].AutoIncrement = true;
            panel_t.Columns[0].AutoIncrementSeed = 1;
            panel_t.Columns[0].AutoIncrementStep = 1;
            panel_t.Columns.Add("cName");
            panel_t.Columns.Add("Image");
            panel_t.Columns.Add("Url");

            foreach (System.IO.DirectoryInfo NextFile in fileArray)
            {
                String fileFullName = NextFile.FullName.ToString().Replace(Server.MapPath(""), "");
                // Splitting on both separator kinds keeps the last segment, so a folder ending in
                // PcTemplate\Blue gives the name Blue and the preview
                // /Template/PcTemplate/Blue/Template.png.
                String[] strArray = fileFullName.Split('/', '\\');
                imageName = strArray[strArray.Length - 1].ToString();
                preUrl = "/Template/PcTemplate/" + imageName + "/Template.png";
                VirtPath = NextFile.FullName.ToString();
                panel_t.Rows.Add(new object[] { null, imageName, preUrl, VirtPath });
            }
            ImageFile.DataSource = panel_t.DefaultView;
            ImageFile.DataKeyField = "Id";
            ImageFile.DataBind();
        }
    }

    protected void ImageFile_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int Id = Convert.ToInt32(ImageFile.DataKeys[e.Item.ItemIndex]);
        Label TName = (Label)e.Item.FindControl("TNameT");
        XmlDocument doc = new XmlDocument();
        doc.Load(Server.MapPath("/Template/PcTemplate/template.xml"));
        XmlElement Root = doc.DocumentElement;
        XmlNode Foder = Root.SelectSingleNode("template");
        // Stored with a trailing slash, for example /Template/PcTemplate/Blue/.
        Foder.InnerText = "/Template/PcTemplate/" + TName.Text.ToString() + "/";
        // This writes the site-root template.xml that ItemDataBound reads, not the file loaded
        // above.
        doc.Save(Server.MapPath("/template.xml"));
        Bind(Path);
        Response.Cookies["SkinDir"].Value = "";
        Alert.AlertRedirect("修改成功！", this.Page);
    }
    protected void ImageFile_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Only data rows hold the label and button, so header and footer rows are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label TName = (Label)e.Item.FindControl("TNameT");
            Button btnElection = (Button)e.Item.FindControl("Button1");
            XmlDocument doc = new XmlDocument();
            doc.Load(Server.MapPath("/template.xml"));
            XmlElement Root = doc.DocumentElement;
            XmlNode Foder = Root.SelectSingleNode("template");
            string cName = Foder.InnerText;
            // Strips the prefix and every slash, so /Template/PcTemplate/Blue/ becomes Blue and
            // can be compared with the row's label.
            cName = cName.Replace("/Template/PcTemplate/", "").Replace("/", "");
            if (cName == TName.Text.ToString())
            {
                btnElection.Enabled = false;
            }
        }
    }
}
