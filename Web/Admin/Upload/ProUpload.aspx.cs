/*
 * Receives one product image posted from a page inside an iframe, uploads it with UploadImage
 * using the size, width and type settings stored for the "注册企业产品" entry, and reports the stored
 * names to the parent window through script calls. Page_Load copies the path and tpath query
 * values into hidden fields so they are still there when the button postback reaches Upload_Click.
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

public partial class Admin_Upload_ProUpload : System.Web.UI.Page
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

        //获取上传页的路径
        string path = Request.QueryString["path"];
        //获取相对路径
        string tpath = Request.QueryString["tpath"];
        Path.Value = path;
        tPath.Value = tpath;

    }
    /// <summary>
    /// 功能：上传多个大小图片
    /// </summary>
    protected void Upload_Click(object sender, EventArgs e)
    {
        DataSet ds = new DataSet();
        ds = ver.GetList("注册企业产品");
        // Only the first returned row is read; an empty result makes Rows[0] throw before any
        // upload starts.
        int num = Convert.ToInt32(ds.Tables[0].Rows[0]["imgsize"]);
        //显示宽度
        string x = Convert.ToString(ds.Tables[0].Rows[0]["imgx"]);
        //上传对象类型
        string ty = Convert.ToString(ds.Tables[0].Rows[0]["imgtype"]);
        //大图片名称
        string data = "";
        //缩略图名称
        string data2 = "";
        if (File1.PostedFile.FileName.Trim() != "")
        {
            img = new UploadImage();
            img.UpLoadIMGSet(File1, 20000, 20000, 1100000, 200, 200, true, true, 1, num, x, ty);
            // When OFileName equals "未上传成功" the upload did not succeed, so data and data2 stay
            // empty and the parent receives the hidden-field values with nothing appended.
            if (img.OFileName.ToString() != "未上传成功")
            {
                data = data + "," + img.OFileName.ToString();
                data2 = data2 + "," + img.TFileName.ToString();
            }
        }
        Response.Write(" <script>window.parent.onupload('" + JsString(tPath.Value) + "',' " + JsString(data2) + "')</script>");
        Response.Write(" <script>window.parent.onload.html('" + JsString(Path.Value + data) + "')</script>");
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
