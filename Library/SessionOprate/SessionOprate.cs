using System.Web;

namespace SessionOprate
{
    /// <summary>Who is logged in, kept in the session.</summary>
    public static class SessionOprate
    {
        /// <summary>The logged-in shopper, or null.</summary>
        public static LanleTec.user Shop
        {
            get { return (LanleTec.user)HttpContext.Current.Session["Shop"]; }
            set { HttpContext.Current.Session["Shop"] = value; }
        }

        /// <summary>The logged-in admin, or null.</summary>
        public static LanleTec.admin Manage
        {
            get { return (LanleTec.admin)HttpContext.Current.Session["Manage"]; }
            set { HttpContext.Current.Session["Manage"] = value; }
        }
    }
}
