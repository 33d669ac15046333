// Stand-in for the Alipay SDK (a billing service that cannot be had here): the payment form is
// built and signed from the parameters given; nothing is paid and no order is ever reported paid.
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace AlipayClass
{
    /// <summary>
    /// The merchant's settings: partner, key and seller e-mail as the payment settings page saved them (row 1 of
    /// table pay, read through the site's connection string); the others from appSettings "Alipay.*" (empty when not set).
    /// </summary>
    public class AlipayConfig
    {
        readonly string[] saved = { "", "", "" };

        public AlipayConfig()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["ConnectionString"];
            using (DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection())
            {
                connection.ConnectionString = settings.ConnectionString;
                connection.Open();
                DbCommand command = connection.CreateCommand();
                command.CommandText = "select alipay_partner, alipay_key, seller_email from pay where id=1";
                using (DbDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                        for (int i = 0; i < saved.Length; i++) saved[i] = System.Convert.ToString(reader[i]);
                }
            }
        }

        static string Setting(string name, string fallback = "")
        {
            return ConfigurationManager.AppSettings["Alipay." + name] ?? fallback;
        }

        public string Partner { get { return saved[0]; } }
        public string Key { get { return saved[1]; } }
        public string Seller_email { get { return saved[2]; } }
        public string Input_charset { get { return Setting("Input_charset", "utf-8"); } }
        public string Notify_url { get { return Setting("Notify_url"); } }
        public string Return_url { get { return Setting("Return_url"); } }
        public string Show_url { get { return Setting("Show_url"); } }
        public string Sign_type { get { return Setting("Sign_type", "MD5"); } }
    }

    /// <summary>Builds the signed payment form. Its gateway is this site's PayGate.aspx: no payment is made.</summary>
    public class AlipayService
    {
        readonly SortedDictionary<string, string> parameters = new SortedDictionary<string, string>();
        readonly string key;
        readonly string sign_type;

        public AlipayService(string partner, string seller_email, string return_url, string notify_url, string show_url,
            string out_trade_no, string subject, string body, string total_fee, string payment_type, string paymethod,
            string royalty_type, string royalty_parameters, string anti_phishing_key, string exter_invoke_ip,
            string extra_common_param, string buyer_email, string key, string input_charset, string sign_type)
        {
            string[] names = { "partner", "seller_email", "return_url", "notify_url", "show_url", "out_trade_no", "subject", "body",
                "total_fee", "payment_type", "paymethod", "royalty_type", "royalty_parameters", "anti_phishing_key",
                "exter_invoke_ip", "extra_common_param", "buyer_email", "_input_charset" };
            string[] values = { partner, seller_email, return_url, notify_url, show_url, out_trade_no, subject, body,
                total_fee, payment_type, paymethod, royalty_type, royalty_parameters, anti_phishing_key,
                exter_invoke_ip, extra_common_param, buyer_email, input_charset };
            for (int i = 0; i < names.Length; i++)
            {
                if (!string.IsNullOrEmpty(values[i])) parameters[names[i]] = values[i];
            }
            this.key = key ?? "";
            this.sign_type = sign_type;
        }

        public string Build_Form()
        {
            string signed = string.Join("&", parameters.Select(p => p.Key + "=" + p.Value)) + key;
            string sign;
            using (MD5 md5 = MD5.Create())
            {
                sign = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(signed)).Select(b => b.ToString("x2")));
            }
            StringBuilder form = new StringBuilder("<form method=\"post\" action=\"" + VirtualPathUtility.ToAbsolute("~/PayGate.aspx") + "\">");
            foreach (KeyValuePair<string, string> p in parameters)
            {
                form.Append("<input type=\"hidden\" name=\"" + p.Key + "\" value=\"" + HttpUtility.HtmlAttributeEncode(p.Value) + "\" />");
            }
            form.Append("<input type=\"hidden\" name=\"sign\" value=\"" + sign + "\" />");
            form.Append("<input type=\"hidden\" name=\"sign_type\" value=\"" + sign_type + "\" />");
            form.Append("<input type=\"submit\" value=\"支付宝支付\" /></form>");
            return form.ToString();
        }
    }
}
