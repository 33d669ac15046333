using System.Web;
using System.Web.UI;

namespace Alerts
{
    /// <summary>Script alerts shown to the visitor.</summary>
    public class Alert
    {
        /// <summary>The text for a script string; its backslashes stay as the pages write them ("\\r\\n" for a line break).</summary>
        static string Js(string text)
        {
            return HttpUtility.JavaScriptStringEncode(text).Replace("\\\\", "\\");
        }

        /// <summary>Shows the message, then goes to url; ends the response.</summary>
        public static void AlertMsg(string msg, string url)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Write("<script type=\"text/javascript\">alert('" + Js(msg) + "');location.href='" + Js(url) + "';</script>");
            response.End();
        }

        /// <summary>Shows the message; the response goes on.</summary>
        public static void AlertMsg(string msg)
        {
            HttpContext.Current.Response.Write("<script type=\"text/javascript\">alert('" + Js(msg) + "');</script>");
        }

        /// <summary>Closes the browser window; ends the response.</summary>
        public static void WindowsClose()
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Write("<script type=\"text/javascript\">window.close();</script>");
            response.End();
        }

        /// <summary>Shows the message, then sends the parent frame to url; ends the response.</summary>
        public static void AlertParent(string msg, string url)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Write("<script type=\"text/javascript\">alert('" + Js(msg) + "');parent.location.href='" + Js(url) + "';</script>");
            response.End();
        }

        /// <summary>Goes back to the previous page; ends the response.</summary>
        public static void ReturnPage()
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Write("<script type=\"text/javascript\">history.go(-1);</script>");
            response.End();
        }

        /// <summary>Shows the message on the page being rendered.</summary>
        public static void AlertRedirect(string msg, Page page)
        {
            page.ClientScript.RegisterStartupScript(page.GetType(), "alert", "alert('" + Js(msg) + "');", true);
        }
    }
}
