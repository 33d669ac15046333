/*
 * Resolves template tags by name. The constructor fills Parse_Methods with six private handlers,
 * and Eval picks one by matching the name of each delegate's method against StrFunc, then calls it
 * with the file or argument text and a second parameter. The include handlers read gb2312 files
 * from paths mapped through HttpContext.Current, so they need a live web request. The other
 * handlers build a user-control Register directive, choose a nav id attribute from the request
 * URL, or shorten a string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace LoadTemplate
{
    public class EntrustLoad
    {
        /// <summary>
        /// Extension added to the template paths built by ParseInclude, ParseIncludeModel and
        /// ParseIncludeHtml, so changing it changes which files all three read.
        /// </summary>
        public string SkinExt = ".html";

        LoadHtml Con = new LoadHtml();
        GetVar GetTem = new GetVar();
        /// <summary>
        /// Eval falls back to index 0 when no name matches, so the order of the Add calls below
        /// decides the default handler.
        /// </summary>
        public List<Func<string, string, string>> Parse_Methods = new List<Func<string, string, string>>();

        public EntrustLoad()
        {
            Parse_Methods.Add(ParseCutStr);
            Parse_Methods.Add(ParseInclude);
            Parse_Methods.Add(ParseIncludeModel);
            Parse_Methods.Add(ParseRegister);
            Parse_Methods.Add(ParseNavigate);
            Parse_Methods.Add(ParseIncludeHtml);
        }

        public string Eval(string StrFunc, string StrFile, string StrPar)
        {
            // If no method name matches, index stays 0 and ParseCutStr runs. If a name appears
            // twice, the last match wins.
            int index = 0;
            for (int i = 0; i < Parse_Methods.Count; i++)
            {
                // Method.Name is the bare method name, such as "ParseInclude", so StrFunc must
                // match it exactly, including case.
                if (Parse_Methods[i].Method.Name.ToString() == StrFunc)
                {
                    index = i;
                }
            }
            return Parse_Methods[index].Invoke(StrFile, StrPar);
        }

        string ParseCutStr(string StrPars, string StrPar)
        {

            // StrPars has the form "text,length": "abcdef,3" gives "abc". With no comma, args[1]
            // throws IndexOutOfRangeException, and a non-numeric length makes Convert.ToInt32
            // throw.
            string[] args = StrPars.Split(new char[] { ',' });

            string a = args[0].ToString().Trim();
            int b = Convert.ToInt32(args[1]);

            if (a.Trim().Length > b)
            {
                a = a.Substring(0, b);//不能套用TrimString
            }
            return a;
        }

        string ParseInclude(string StrFile, string StrPar)
        {
            string tem = GetTem.GetTem();
            Encoding GB = Encoding.GetEncoding("gb2312");

            // If GetTem returns "~/Skin/" and StrFile is "Top", this maps "~/Skin/Top.html". A
            // missing file makes the StreamReader constructor throw.
            string strPath = System.Web.HttpContext.Current.Server.MapPath(tem + StrFile + SkinExt);
            string content = "";
            using (StreamReader reader = new StreamReader(strPath, GB))
            {
                content = reader.ReadToEnd();
            }
            // Unlike ParseIncludeModel, the included text goes through Con.Regular before it is
            // returned.
            return Con.Regular(content);
        }

        string ParseIncludeModel(string StrFile, string StrPar)
        {
            string model1 = "~/Template/";
            Encoding GB = Encoding.GetEncoding("gb2312");

            // Reads from the fixed ~/Template/ folder rather than the skin directory, and returns
            // the text unchanged.
            string strPath = System.Web.HttpContext.Current.Server.MapPath(model1 + StrFile + SkinExt);
            string content = "";
            using (StreamReader reader = new StreamReader(strPath, GB))
            {
                content = reader.ReadToEnd();
            }
            return content;
        }

        /// <summary>
        /// For "Menu" this emits a Register directive for ~/Controls/Menu.ascx plus a control tag
        /// with ID "ElmevexMenu".
        /// </summary>
        string ParseRegister(string StrFile, string StrPar)
        {
            return "<%@ Register Src=\"~/Controls/" + StrFile + ".ascx\" TagName=\"" + StrFile + "\" TagPrefix=\"Elmevex\" %>" +
                       "<Elmevex:" + StrFile + " ID=\"Elmevex" + StrFile + "\" runat=\"server\"></Elmevex:" + StrFile + ">";
        }

        string ParseIncludeHtml(string StrFile, string StrPar)
        {
            string tem = GetTem.GetTem();
            Encoding GB = Encoding.GetEncoding("gb2312");
            //这里的文件名要现取，如果到时候要加上不会影响
            string strPath = System.Web.HttpContext.Current.Server.MapPath(tem + "Html/" + StrFile + "Html" + SkinExt);

            if (File.Exists(strPath))
            {
                using (StreamReader reader = new StreamReader(strPath, GB))
                {
                    return reader.ReadToEnd();
                }
            }
            else
            {
                // When that file is absent, the content comes from CreateHtml.CreateSortHtml,
                // given the same skin directory and name.
                return new CreateHtml().CreateSortHtml(tem, StrFile);
            }
        }

        string ParseNavigate(string StrFile, string StrPar)
        {
            string html = "";
            string urlneedstr = "";
            urlneedstr = System.Web.HttpContext.Current.Request.Url.ToString().Trim();
            // Takes the last path segment and keeps the text before its first dot, so a request
            // for /Service.aspx?x=1 gives "Service". A URL ending in "/" gives an empty string.
            string[] urlarr = urlneedstr.Split(new char[] { '/' });
            urlneedstr = urlarr[urlarr.Length - 1].ToString();

            string[] k = urlneedstr.Split(new char[] { '.' });
            urlneedstr = k[0].ToString();
            urlneedstr = urlneedstr.Replace(".aspx", "");///处理 Service。aspx
            // The comparison ignores case, so "service" still selects nav1. Every other page gets
            // nav2.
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
}
