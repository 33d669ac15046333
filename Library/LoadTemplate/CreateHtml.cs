/*
 * Renders one skin template into a static page. It reads the template as GB2312, expands its
 * labels through LoadHtml.Regular, writes the result under the skin's Html folder and returns the
 * same text.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Text;
using System.IO;

namespace LoadTemplate
{
    public class CreateHtml
    {
        public String SkinExt = ".html";

        public CreateHtml() { }

        public String CreateSortHtml(String SkinDir, String StrFile)
        {

            Encoding GB = Encoding.GetEncoding("gb2312");
            string HtmlFilePath = HttpContext.Current.Server.MapPath(SkinDir + StrFile + SkinExt);
            String StrHtml_Code = "";
            using (StreamReader sr = new StreamReader(HtmlFilePath, GB))
            {
                StrHtml_Code = sr.ReadToEnd();

            }


            LoadHtml Gth = new LoadHtml();
                StrHtml_Code = Gth.Regular(StrHtml_Code);

            // For StrFile "index" the output is Html/indexHtml.html inside the mapped skin folder.
            // It is written in the system default encoding, not GB2312.
            System.IO.File.WriteAllText(HttpContext.Current.Server.MapPath(SkinDir).ToString() + "Html/" + StrFile + "Html.html", StrHtml_Code, System.Text.Encoding.Default);
            return StrHtml_Code;
        }



    }
}
