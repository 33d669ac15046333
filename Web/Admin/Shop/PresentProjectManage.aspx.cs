/*
 * Lists each subfolder of the product-picture directory with its total size and draws each size as
 * a scaled bar. On the first request, SpaceBind sums the lengths of the files directly inside each
 * subfolder into an in-memory table and binds it to the Folder list. As each row binds,
 * Folder_ItemDataBound reads the raw byte count back from the row's label, rewrites it in a
 * readable unit and sets the bar image's width from that value.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SessionOprate;

public partial class Admin_Shop_PresentProjectManage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request means folder sizes are measured once per visit, not on
        // every postback.
        if (!IsPostBack)
        {
            SpaceBind();
        }
    }
    public void SpaceBind()
    {
        DataTable newDataTable = new DataTable("spaceTable");
        newDataTable.Columns.Add("id");
        // Rows are added with null for id, so the auto-increment numbers them 1, 2, 3 and so on in
        // the order the folders are returned.
        newDataTable.Columns[0].AutoIncrement = true;
        newDataTable.Columns[0].AutoIncrementSeed = 1;
        newDataTable.Columns[0].AutoIncrementStep = 1;
        newDataTable.Columns.Add("name");
        newDataTable.Columns.Add("size");
        newDataTable.Columns[2].DataType = System.Type.GetType("System.Int64");
        DirectoryInfo di = new DirectoryInfo(Server.MapPath("~/UserFiles/ProductPics/"));

        DirectoryInfo[] dirArr = di.GetDirectories();
        for (int i = 0; i < dirArr.Length; i++)
        {
            string folderName = dirArr[i].Name;
            string folderFullName = dirArr[i].FullName;
            long foldersize = 0;
            DirectoryInfo di2 = new DirectoryInfo(folderFullName);
            // GetFiles without options returns only this folder's own files, so nested subfolders
            // add nothing to the total, and files lying directly in ProductPics are not listed at
            // all.
            FileInfo[] fileArr = di2.GetFiles();
            foreach (FileInfo fi in fileArr)
            {
                foldersize = foldersize + fi.Length;
            }
            newDataTable.Rows.Add(new Object[] { null, folderName, foldersize });
        }
        Folder.DataSource = newDataTable;
        Folder.DataBind();
    }
    protected void Folder_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem))
        {
            long showfoldersize = 0;
            string showsize = "";
            int picwidth = 0;
            DataRowView view = (DataRowView)e.Item.DataItem;
            Label foldersize = (Label)(e.Item.FindControl("showfolderSize"));
            // The label still holds the raw byte count bound from the size column. The checks run
            // from small to large units, so a larger unit overwrites a smaller one. Example:
            // 3,500,000 bytes first gives 3417 KB, then 3,500,000 / 1,048,576 = 3 by integer
            // division, so the text becomes 3MB and the bar is 30 pixels wide.
            if (Convert.ToInt64(foldersize.Text.ToString()) >= 1024)
            {
                showfoldersize = Convert.ToInt64(foldersize.Text.ToString()) / 1024;
                showsize = "KB";
                picwidth = 5;
            }
            if (Convert.ToInt64(foldersize.Text.ToString()) >= 1024*1024)
            {
                showfoldersize = Convert.ToInt64(foldersize.Text.ToString()) / (1024*1024);
                showsize = "MB";
                picwidth = Convert.ToInt32(showfoldersize) * 10;
            }

            if (Convert.ToInt64(foldersize.Text.ToString()) >= 1024 * 1024 *1024)
            {
                showfoldersize = Convert.ToInt64(foldersize.Text.ToString()) / (1024 * 1024*1024);
                showsize = "GB";
                // In the GB range the bar grows 100 pixels per whole gigabyte, compared with 10
                // per megabyte above.
                picwidth = Convert.ToInt32(showfoldersize) * 100;
            }

            // Below 1 KB the raw byte count is shown, and the bar keeps the minimum 5-pixel width,
            // the same as in the KB range.
            if (Convert.ToInt64(foldersize.Text.ToString()) < 1024)
            {
                showfoldersize = Convert.ToInt64(foldersize.Text.ToString());
                showsize = "Byte";
                picwidth = 5;
            }

            Image foldersizepic = (Image)(e.Item.FindControl("Image2"));
            foldersizepic.Width = picwidth;
            foldersizepic.Height = 20;
            foldersize.Text = Convert.ToString(showfoldersize) + showsize;  
        }

        

    }
}
