// Stand-in for the Tenpay SDK (a billing service that cannot be had here): the request is built
// and signed from the parameters given; nothing is paid and no order is ever reported paid.
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace tenpay
{
    public static class TenpayUtil
    {
        const string Digits = "0123456789";
        static readonly System.Random random = new System.Random();

        /// <summary>A string of <paramref name="length"/> random digits.</summary>
        public static string BuildRandomStr(int length)
        {
            StringBuilder s = new StringBuilder();
            lock (random)
            {
                for (int i = 0; i < length; i++) s.Append(Digits[random.Next(Digits.Length)]);
            }
            return s.ToString();
        }

        internal static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
            }
        }
    }

    /// <summary>Builds the signed payment request URL. Its gateway is this site's PayGate.aspx: no payment is made.</summary>
    public class PayRequestHandler
    {
        readonly HttpContext context;
        readonly SortedDictionary<string, string> parameters = new SortedDictionary<string, string>();
        string key = "";

        public PayRequestHandler(HttpContext context) { this.context = context; }

        public void setKey(string key) { this.key = key ?? ""; }

        public void init() { parameters.Clear(); }

        public void setParameter(string name, string value) { parameters[name] = value ?? ""; }

        public string getRequestURL()
        {
            string query = string.Join("&", parameters.Where(p => p.Value != "").Select(p => p.Key + "=" + p.Value));
            string sign = TenpayUtil.Md5(query + "&key=" + key);
            string encoded = string.Join("&", parameters.Where(p => p.Value != "").Select(p => p.Key + "=" + HttpUtility.UrlEncode(p.Value, Encoding.UTF8)));
            return VirtualPathUtility.ToAbsolute("~/PayGate.aspx") + "?" + encoded + "&sign=" + sign;
        }
    }
}
