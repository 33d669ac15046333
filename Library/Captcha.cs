using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.SessionState;

/// <summary>
/// The captcha image (PNG): draws a random code and keeps it in the session keys that the
/// log-in forms compare (ValidationCode, CheckCode, captcha). CAPTCHA_CHARS (environment) sets the characters it draws from.
/// </summary>
public class Captcha : IHttpHandler, IRequiresSessionState
{
    static readonly Random random = new Random();

    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        string chars = Environment.GetEnvironmentVariable("CAPTCHA_CHARS") ?? "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        char[] code = new char[4];
        lock (random)
        {
            for (int i = 0; i < code.Length; i++) code[i] = chars[random.Next(chars.Length)];
        }
        context.Session["ValidationCode"] = context.Session["CheckCode"] = context.Session["captcha"] = new string(code);
        using (Bitmap image = new Bitmap(70, 24))
        using (Graphics g = Graphics.FromImage(image))
        using (Font font = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold))
        using (MemoryStream png = new MemoryStream())
        {
            g.Clear(Color.White);
            g.DrawString(new string(code), font, Brushes.DarkBlue, 4, 2);
            image.Save(png, ImageFormat.Png);
            context.Response.ContentType = "image/png";
            context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
            context.Response.BinaryWrite(png.ToArray());
        }
    }
}
