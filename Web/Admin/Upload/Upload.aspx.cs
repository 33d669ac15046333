/*
 * Uploads a single image for the "招聘简章" settings entry and appends its stored name to the
 * comma-separated path list held by the parent window. Page_Load only keeps the path query value
 * in a hidden field so Upload_Click can read it on the postback.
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

public partial class Admin_Upload_Upload : System.Web.UI.Page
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
        Path.Value = path;
    }
    /// <summary>
    /// 功能：上传图片
    /// </summary>
    protected void Upload_Click(object sender, EventArgs e)
    {
        DataSet ds = new DataSet();
        ds = ver.GetList("招聘简章");
        int num = Convert.ToInt32(ds.Tables[0].Rows[0]["imgsize"]);
        string x = Convert.ToString(ds.Tables[0].Rows[0]["imgx"]);
        string ty = Convert.ToString(ds.Tables[0].Rows[0]["imgtype"]);
        string data="";
        if (File1.PostedFile.FileName.Trim() != "")
        {
            img = new UploadImage();
            // The eighth argument is false here, where the other upload pages pass true, and only
            // OFileName is read afterwards.
            img.UpLoadIMGSet(File1, 20000, 20000, 1100000, 200, 200, true, false, 2, num, x, ty);
            if (img.OFileName.ToString() != "未上传成功")
            {
                data = data + "," + img.OFileName.ToString();

            }
        }
        // data is either empty or a comma followed by the stored name, such as ",c.jpg"; Replace
        // removes any ",," pair, then Path.Value "a.jpg,b.jpg" plus ",c.jpg" reaches the parent as
        // "a.jpg,b.jpg,c.jpg".
        data = data.Replace(",,", "");
        Response.Write(" <script>window.parent.onupload('" + JsString(Path.Value + data) + "'); </script>");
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
