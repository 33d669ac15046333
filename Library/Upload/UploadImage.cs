using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using FileUpload = System.Web.UI.WebControls.FileUpload;
using Image = System.Drawing.Image;

namespace Upload
{
    /// <summary>
    /// Saves an uploaded image under a new name: the image in its folder (UpLoadFiles/UpPrize/ for
    /// folder 2, UpLoadFiles/Images/ otherwise), its thumbnail as thumb_name in attfile/users/thumb/.
    /// </summary>
    public class UploadImage
    {
        const string Failed = "未上传成功";
        const string ThumbFolder = "/attfile/users/thumb/";
        static readonly string[] Types = { ".jpg", ".jpeg", ".gif", ".png", ".bmp" };

        /// <summary>The saved image's file name, or 未上传成功.</summary>
        public string OFileName = Failed;

        /// <summary>The saved thumbnail's file name when asked for, "" when not, or 未上传成功.</summary>
        public string TFileName = Failed;

        /// <summary>
        /// Checks the type, the size in bytes and the width and height, saves the image under a new
        /// name (or its own when newName is false) with the watermark asked for (2: the image at
        /// waterText, 3: the text waterText in font waterFont, else none), and makes the thumbnail
        /// within thumbWidth x thumbHeight.
        /// </summary>
        public void UpLoadIMGSet(FileUpload file, int maxWidth, int maxHeight, int maxBytes, int thumbWidth, int thumbHeight,
            bool newName, bool thumbName, int folder, int waterMark, string waterText, string waterFont)
        {
            string type = Path.GetExtension(file.PostedFile.FileName).ToLowerInvariant();
            if (Array.IndexOf(Types, type) < 0 || file.PostedFile.ContentLength == 0 || file.PostedFile.ContentLength > maxBytes)
            {
                return;
            }
            Image image;
            try
            {
                image = Image.FromStream(file.PostedFile.InputStream);
            }
            catch (ArgumentException)
            {
                return;
            }
            using (image)
            {
                if (image.Width > maxWidth || image.Height > maxHeight)
                {
                    return;
                }
                HttpServerUtility server = HttpContext.Current.Server;
                string name = newName ? DateTime.Now.ToString("yyyyMMddHHmmssfff") + new Random().Next(100, 1000) + type : Path.GetFileName(file.PostedFile.FileName);
                string dir = server.MapPath(folder == 2 ? "/UpLoadFiles/UpPrize/" : "/UpLoadFiles/Images/");
                Directory.CreateDirectory(dir);
                Directory.CreateDirectory(server.MapPath(ThumbFolder));
                using (Bitmap saved = new Bitmap(image))
                {
                    Mark(saved, waterMark, waterText, waterFont, server);
                    saved.Save(Path.Combine(dir, name), Format(type));
                }
                double scale = Math.Min(1, Math.Min((double)thumbWidth / image.Width, (double)thumbHeight / image.Height));
                using (Bitmap thumb = new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale))))
                {
                    thumb.Save(server.MapPath(ThumbFolder + "thumb_" + name), Format(type));
                }
                OFileName = name;
                TFileName = thumbName ? "thumb_" + name : "";
            }
        }

        static void Mark(Bitmap image, int waterMark, string waterText, string waterFont, HttpServerUtility server)
        {
            using (Graphics g = Graphics.FromImage(image))
            {
                if (waterMark == 2 && File.Exists(server.MapPath(waterText)))
                {
                    using (Image mark = Image.FromFile(server.MapPath(waterText)))
                    {
                        g.DrawImage(mark, Math.Max(0, image.Width - mark.Width), Math.Max(0, image.Height - mark.Height), mark.Width, mark.Height);
                    }
                }
                else if (waterMark == 3 && !string.IsNullOrEmpty(waterText))
                {
                    using (Font font = new Font(string.IsNullOrEmpty(waterFont) ? "宋体" : waterFont, Math.Max(8, image.Height / 12)))
                    using (Brush brush = new SolidBrush(Color.FromArgb(128, Color.White)))
                    {
                        g.DrawString(waterText, font, brush, 4, image.Height - font.Height - 4);
                    }
                }
            }
        }

        static ImageFormat Format(string type)
        {
            return type == ".png" ? ImageFormat.Png : type == ".gif" ? ImageFormat.Gif : type == ".bmp" ? ImageFormat.Bmp : ImageFormat.Jpeg;
        }
    }
}
