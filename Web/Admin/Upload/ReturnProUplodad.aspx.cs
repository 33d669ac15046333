/*
 * Handles an album image upload from a page inside an iframe: the settings row for the "相册大图"
 * entry drives UploadImage, and the resulting comma-separated path list goes to the parent
 * window's onuploadx. Page_Load keeps the path and tpath query values in hidden fields across the
 * postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Upload;

public partial class Admin_Upload_ReturnProUplodad : System.Web.UI.Page
{
    PririVel.GetPublic ver = new PririVel.GetPublic();
    Upload.UploadImage img;
    protected void Page_Load(object sender, EventArgs e)
    {
        //判断是否登录
        if (ver.VerifyLogin() == false)
        {
            Alerts.Alert.AlertMsg("您已经退出登陆！请重新登录！", "/Admin/Login.aspx");
            return;
        }

        string path = Request.QueryString["path"];
        string tpath = Request.QueryString["tpath"];
        Path.Value = path;
        tPath.Value = tpath;
    }
    /// <summary>
    /// 功能：上传相册图
    /// </summary>
    protected void Upload_Click(object sender, EventArgs e)
    {
        DataSet ds = new DataSet();
        ds = ver.GetList("相册大图");
        // Only the first settings row is used; if the query returns no rows, Rows[0] throws and
        // nothing is uploaded.
        int num = Convert.ToInt32(ds.Tables[0].Rows[0]["imgsize"]);
        string x = Convert.ToString(ds.Tables[0].Rows[0]["imgx"]);
        string ty = Convert.ToString(ds.Tables[0].Rows[0]["imgtype"]);
        string data = "";
        string data2 = "";
        if (File1.PostedFile.FileName.Trim() != "")
        {
            img = new UploadImage();
            // The call matches the product upload page except for the ninth argument, which is 5
            // here instead of 1.
            img.UpLoadIMGSet(File1, 20000, 20000, 1100000, 200, 200, true, true, 5, num, x, ty);
            if (img.OFileName.ToString() != "未上传成功")
            {
                data = data + "," + img.OFileName.ToString();
                data2 = data2 + "," + img.TFileName.ToString();
            }
        }


        // The parent gets Path.Value with the new name appended after a comma, e.g. "a.jpg" plus
        // ",b.jpg" gives "a.jpg,b.jpg"; after a failed upload it gets Path.Value alone.
        Response.Write(" <script>window.parent.onuploadx('" + JsString(Path.Value + data) + "');</script>");
        Response.Write("<script>window.parent.Frame_size()</script>");
    }

    private static string JsString(string value)
    {
        if (value == null) return "";
        System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
        foreach (char c in value)
        {
            if (char.IsLetterOrDigit(c) || c == ',' || c == '.' || c == '/' || c == '_' || c == '-' || c == ' ')
                sb.Append(c);
            else
                sb.AppendFormat("\\u{0:x4}", (int)c);
        }
        return sb.ToString();
    }

}
