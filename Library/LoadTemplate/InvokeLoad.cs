/*
 * Offers template handlers as public methods and dispatches them by reflection. InvokeMethod looks
 * up a public method on the runtime type by name and calls it with the two strings, or returns
 * null when no method has that name. The handlers read gb2312 template files through the current
 * HttpContext, build a user-control Register directive, choose a nav id from the request URL, or
 * shorten text.
 */
using System;
using System.Reflection;
using System.Text;
using System.IO;

namespace LoadTemplate
{
    public class InvokeLoad
    {
        public string SkinExt = ".html";
        GetVar GetTem = new GetVar();
        LoadHtml Con = new LoadHtml();


        public InvokeLoad()
        {
        }

        public object InvokeMethod(string MethodName, string StrPars, string StrPar)
        {
            Type m_type = this.GetType();
            // GetMethod(string) matches public methods by exact, case-sensitive name and throws
            // AmbiguousMatchException when overloads share it. Using this.GetType() means a
            // subclass's public methods are found too.
            MethodInfo m_method = m_type.GetMethod(MethodName);
            if (m_method != null)
            {
                // A matched method that does not take two strings makes Invoke throw. Exceptions
                // raised inside a handler arrive wrapped in TargetInvocationException.
                return m_method.Invoke(this, new object[] { StrPars, StrPar });
            }
            return null;
        }

        /// <summary>
        /// 怱略字符串 {string,20}
        /// </summary>
        public string ParseCutStr(string StrPars, string StrPar)
        {
            // "hello world,5" gives "hello". Text no longer than the limit comes back trimmed but
            // not cut.
            string[] args = StrPars.Split(new char[] { ',' });

            string a = args[0].ToString().Trim();
            int b = Convert.ToInt32(args[1]);

            if (a.Trim().Length > b)
            {
                a = a.Substring(0, b);//不能套用TrimString
            }
            return a;
        }

        /// <summary>
        /// 引用文件内容
        /// </summary>
        public string ParseInclude(string StrFile, string StrPar)
        {
            string tem = GetTem.GetTem();
            Encoding GB = Encoding.GetEncoding("gb2312");

            // Built from the skin directory returned by GetTem, the file name and SkinExt. A
            // missing file throws when the reader opens it.
            string strPath = System.Web.HttpContext.Current.Server.MapPath(tem + StrFile + SkinExt);
            string content = "";
            using (StreamReader reader = new StreamReader(strPath, GB))
            {
                content = reader.ReadToEnd();
            }
            // Unlike ParseIncludeModel, the content is passed through Con.Regular before it is
            // returned.
            return Con.Regular(content.ToString());
        }

        public string ParseIncludeModel(string StrFile, string StrPar)
        {
            string model1 = "~/Template/";
            Encoding GB = Encoding.GetEncoding("gb2312");

            // Always reads from the fixed ~/Template/ folder and returns the raw text.
            string strPath = System.Web.HttpContext.Current.Server.MapPath(model1 + StrFile + SkinExt);
            string content = "";
            using (StreamReader reader = new StreamReader(strPath, GB))
            {
                content = reader.ReadToEnd();
            }
            return content;
        }

        /// <summary>
        /// 注册并引用用户控件
        /// </summary>
        public string ParseRegister(string StrFile, string StrPar)
        {
            // For "Menu" this gives a Register directive for ~/Controls/Menu.ascx with prefix
            // Elmevex, then the control tag with ID "ElmevexMenu".
            return "<%@ Register Src=\"~/Controls/" + StrFile + ".ascx\" TagName=\"" + StrFile + "\" TagPrefix=\"Elmevex\" %>" +
                       "<Elmevex:" + StrFile + " ID=\"Elmevex" + StrFile + "\" runat=\"server\"></Elmevex:" + StrFile + ">";
        }

        public string ParseNavigate(string StrFile, string StrPar)
        {
            string html = "";
            string urlneedstr = "";
            urlneedstr = System.Web.HttpContext.Current.Request.Url.ToString().Trim();
            string[] urlarr = urlneedstr.Split(new char[] { '/' });
            urlneedstr = urlarr[urlarr.Length - 1].ToString();

            // Keeps the last URL segment up to its first dot, so a request for /News.aspx compared
            // with "news" yields id="nav1".
            string[] k = urlneedstr.Split(new char[] { '.' });
            urlneedstr = k[0].ToString();
            urlneedstr = urlneedstr.Replace(".aspx", "");///处理 Service。aspx
            if (urlneedstr.ToLower() == StrFile.ToLower())
            {
                html = "id=\"nav1\"";
            }
            else
            {
                html = "id=\"nav2\"";
            }

            return html;
        }
       
    }

    public delegate void GetDelegate(string Methods);
}
