/*
 * Takes up to ten image files posted from one form, passes each through Upload.UploadImage with
 * the site's watermark settings, and writes a row of clickable thumbnails straight into the
 * response. The watermark type, text and font are read once from a config row and shared by all
 * ten uploads. Each input is handled on its own: a blank input is skipped, and a failed upload is
 * left out of the output without stopping the rest.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;
using LanleTec;
using Alerts;
public partial class Admin_Upload_Uploads : System.Web.UI.Page
{
    GetPublic getP = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the login check runs on load; nothing is bound until the upload button is pressed.
        if (!getP.VerifyLogin())
        {
            Alert.AlertMsg("您还没有登录,请登录", "../../Admin/Login.aspx");
        }
    }
    protected void Upload_Click(object sender, EventArgs e)
    {
        System.Data.DataSet dsh = new DataSet();
        // The watermark settings are stored in generic columns data-inputw1 to data-inputw3 of the
        // row whose identifier is waterMarkConfig.
        dsh = getP.GetList("identifier='waterMarkConfig'");//注意这里是data-inputw3
        // Rows[0] expects the lookup to return at least one row; with none, the indexer throws
        // before any file is handled.
        int watertype = Convert.ToInt32(dsh.Tables[0].Rows[0]["data-inputw3"]);//水印类型 
        string watertext = Convert.ToString(dsh.Tables[0].Rows[0]["data-inputw1"]);//水印文字
        string watertext_font = Convert.ToString(dsh.Tables[0].Rows[0]["data-inputw2"]);//水印字体
        // Gathers one img tag per saved file in input order, File1 to File10, so the thumbnails
        // appear in the same order as the inputs.
        string wateret_retext = "";
        // An input left blank posts no file name, so a non-blank trimmed name means a file was
        // chosen.
        if (File1.PostedFile.FileName.Trim() != "")
        {
            // A fresh UploadImage per input keeps one file's OFileName from carrying over to the
            // next.
            Upload.UploadImage p = new Upload.UploadImage();
            // The same limits, thumbnail size, flags and watermark settings are passed to every
            // input; only the file control differs.
            p.UpLoadIMGSet(File1, 20000, 20000, 1100000, 200, 200, true, false, 1, watertype, watertext, watertext_font);
            // On failure OFileName holds the fixed text 未上传成功, so only saved names reach the
            // output; the tag shows the thumb_ copy under attfile/users/thumb and calls the page's
            // Add script with the saved name on click.
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";


        }
        // Same steps as File1; a failure here leaves the thumbnails already collected in place.
        if (File2.PostedFile.FileName.Trim() != "")
        {
            Upload.UploadImage p = new Upload.UploadImage();
            p.UpLoadIMGSet(File2, 20000, 20000, 1100000, 200, 200, true, false, 1, watertype, watertext, watertext_font);
            // Tags are appended, so a failed File2 simply leaves no gap marker between File1's and
            // File3's thumbnails.
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";
        }
        if (File3.PostedFile.FileName.Trim() != "")
        {
            Upload.UploadImage p = new Upload.UploadImage();
            p.UpLoadIMGSet(File3, 20000, 20000, 1100000, 200, 200, true, false, 1, watertype, watertext, watertext_font);
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";
        }
        if (File4.PostedFile.FileName.Trim() != "")
        {
            Upload.UploadImage p = new Upload.UploadImage();
            // The &#39; entities are turned back into single quotes by the browser, so they do not
            // end the double-quoted onmouseover attribute.
            p.UpLoadIMGSet(File4, 20000, 20000, 1100000, 200, 200, true, false, 1, watertype, watertext, watertext_font);
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";
        }
        if (File5.PostedFile.FileName.Trim() != "")
        {
            Upload.UploadImage p = new Upload.UploadImage();
            p.UpLoadIMGSet(File5, 20000, 20000, 1100000, 200, 200, true, false, 1, watertype, watertext, watertext_font);
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";
        }
        if (File6.PostedFile.FileName.Trim() != "")
        {
            Upload.UploadImage p = new Upload.UploadImage();
            p.UpLoadIMGSet(File6, 20000, 20000, 1100000, 200, 200, true, false, 1, watertype, watertext, watertext_font);
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";
        }
        if (File7.PostedFile.FileName.Trim() != "")
        {
            Upload.UploadImage p = new Upload.UploadImage();
            p.UpLoadIMGSet(File7, 20000, 20000, 1100000, 200, 200, true, false, 1, watertype, watertext, watertext_font);
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";
        }
        if (File8.PostedFile.FileName.Trim() != "")
        {
            Upload.UploadImage p = new Upload.UploadImage();
            // Identical arguments to the other inputs; only the spacing differs.
            p.UpLoadIMGSet(File8, 20000, 20000, 1100000, 200, 200, true,false, 1, watertype, watertext, watertext_font);
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";
        }
        if (File9.PostedFile.FileName.Trim() != "")
        {
            Upload.UploadImage p = new Upload.UploadImage();
            p.UpLoadIMGSet(File9, 20000, 20000, 1100000, 200, 200, true, false, 1, watertype, watertext, watertext_font);
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";
        }
        if (File10.PostedFile.FileName.Trim() != "")
        {
            Upload.UploadImage p = new Upload.UploadImage();
            // File10 is the last input; after it wateret_retext holds every successful thumbnail.
            p.UpLoadIMGSet(File10, 20000, 20000, 1100000, 200, 200, true, false, 1, watertype, watertext, watertext_font);
            if (p.OFileName.ToString() != "未上传成功")
                wateret_retext += "<img onclick=\"Add('" + p.OFileName.ToString() + "')\" onmouseover=\"this.style.cursor =&#39;hand&#39;;\" src=\"../../attfile/users/thumb/thumb_" + p.OFileName.ToString() + "\" width='60' height='60'/>";
        }
        // Response.Write in a click handler runs before the page renders, so this fragment is sent
        // ahead of the page's own markup.
        Response.Write("<div>");
        // When every input was blank or failed, this writes nothing and the div is empty.
        Response.Write(wateret_retext);
        Response.Write("</div>");
		// The close button is written after the thumbnails, so it appears whether or not any
		// file was uploaded.
		Response.Write("<div align=\"center\"><input onclick=\"window.close();\" type=\"button\" value=\" 关闭 \" /></div>");
    }
}
