/*
 * Removes uploaded image files that nothing refers to, in up to three folders picked by checkboxes
 * on the page. Page_Load only sends visitors who fail the login check to the login page, and
 * Delete_Click does the work. For product and brand images, each file name is looked up with a
 * LIKE query through GetPublic.Exists. For ad images, each name is searched for in one string
 * built from the indexadv table and a WebTemplate value. Each deleted file adds one to ProImages,
 * and the closing alert shows the total before redirecting to the system settings page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
//
using SessionOprate;
using PririVel;
using Alerts;
using System.IO;

public partial class Admin_Product_DeleteImage : System.Web.UI.Page
{
     private GetPublic bll = new GetPublic();
    /// <summary>
    /// Counts deletions across all three folders in one click; it starts at 0 on each request
    /// because the page object is created anew.
    /// </summary>
    public int ProImages = 0;
    public string ImagePath = "";
    public string PicPath="";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!bll.VerifyLogin())
        {
            Alert.AlertMsg("您還沒有登錄，請先登錄","/Admin/Login.aspx");
        }
    }
    protected void Delete_Click(object sender, EventArgs e)
    {
        //刪除產品圖片
        if (Product.Checked)
        {

            // ImagePath and PicPath are shared by the three sections, so each section resets them
            // before use.
            ImagePath = "~/UpLoadFiles/Images/";
            PicPath = "";
            if (Directory.Exists(Server.MapPath(ImagePath)))
            {
                string[] MyFile = Directory.GetFiles(Server.MapPath(ImagePath));
                // Directory.GetFiles without a search option lists only files directly in the
                // folder, so subfolders are never cleaned.
                for (int i = 0; i < MyFile.Length; i++)
                {
                    //得到文件全名
                    PicPath = new FileInfo(MyFile[i]).Name;
                    //判斷是否在數據庫引用
                    bool VIISExist = bll.Exists("select * from product where ProductImage like '%UpLoadFiles/Images/" + PicPath.Replace("'", "''") + "%' or ProductImages6 like '%UpLoadFiles/Images/" + PicPath.Replace("'", "''") + "%'", "");
                    //如果沒有被引用則刪除
                    if (!VIISExist)
                    {
                        // A product image is kept when its name, with apostrophes doubled to fit
                        // the quoted SQL literal, appears after UpLoadFiles/Images/ in
                        // ProductImage or ProductImages6 of any product row.
                        File.Delete(MyFile[i]);
                        ProImages = ProImages + 1;
                    }
                }
            }
        }
        //刪除廣告圖片
        if (AD.Checked)
        {
            ImagePath = "~/UpLoadFiles/AdImg/";
            PicPath = "";
            if (Directory.Exists(Server.MapPath(ImagePath)))
            {
                string PicAll = "";
                // Only the first row of indexadv is read, with its columns joined by commas; if
                // the table has no rows, Rows[0] throws.
                DataSet dr = bll.GetList("select * from indexadv");
                for (int j = 0; j < dr.Tables[0].Columns.Count; j++)
                {
                    PicAll = PicAll + dr.Tables[0].Rows[0][j].ToString() + ",";
                }
                // The WebTemplate value from WebSite_AspNet is appended, so ad images named in the
                // template text are kept as well.
                PicAll = PicAll + bll.GetMember("", "WebTemplate", "WebSite_AspNet") + "欄目數據";

                string[] MyFile = Directory.GetFiles(Server.MapPath(ImagePath));
                for (int i = 0; i < MyFile.Length; i++)
                {
                    //得到文件全名
                    PicPath = new FileInfo(MyFile[i]).Name;
                    // This is a plain substring search: for PicAll "img/b.jpg," and the file
                    // b.jpg, IndexOf returns 4, which is greater than 0, so the file stays.
                    if (!(PicAll.IndexOf(PicPath) > 0))
                    {
                        File.Delete(MyFile[i]);
                        ProImages = ProImages + 1;
                    }
                }
            }

        }
        //刪除品牌圖片
        if (Brand.Checked)
        {
            ImagePath = "~/UpLoadFiles/UpPrize/";
            PicPath = "";
            if (Directory.Exists(Server.MapPath(ImagePath)))
            {
                string[] MyFile = Directory.GetFiles(Server.MapPath(ImagePath));
                for (int i = 0; i < MyFile.Length; i++)
                {
                    //得到文件全名
                    PicPath = new FileInfo(MyFile[i]).Name;
                    //判斷是否在數據庫引用
                    bool VIISExist = bll.Exists("select * from pingpai where CategoryContent like '%/" + PicPath.Replace("'", "''") + "%'", "");
                    //如果沒有被引用則刪除
                    if (!VIISExist)
                    {
                        File.Delete(MyFile[i]);
                        ProImages = ProImages + 1;
                    }
                }
            }
        }
        // The alert runs even when no box was checked, and then it reports 0.
        Alert.AlertMsg("冗余文件刪除完畢,一共刪除" + ProImages + "個冗余文件！", "/Admin/SystemSet/SystemSet.aspx");
    }
}
