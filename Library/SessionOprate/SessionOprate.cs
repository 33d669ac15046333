using System.Web;

namespace SessionOprate
{
    /// <summary>Who is logged in, kept in the session.</summary>
    public static class SessionOprate
    {
        /// <summary>The logged-in admin, or null.</summary>
        public static LanleTec.admin Manage
        {
            get { return (LanleTec.admin)HttpContext.Current.Session["Manage"]; }
            set { HttpContext.Current.Session["Manage"] = value; }
        }
    }
}
