/*
 * Decides which skin folder the current request uses. A SkinDir request cookie wins when it is
 * present, non-empty and free of ".."; otherwise the template element under the root of
 * ~/template.xml is read and written back as a response cookie.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Xml;


namespace LoadTemplate
{
    public class GetVar
    {

        public XmlDocument Root = null;
        /// <summary>
        /// 模板名读取
        /// </summary>
        public String GetTem()
        {
            string Tem = "";
            if (HttpContext.Current.Request.Cookies["SkinDir"] == null || HttpContext.Current.Request.Cookies["SkinDir"].Value == "" || !IsTemplateDir(HttpContext.Current.Request.Cookies["SkinDir"].Value))//判断你是否有没有缓存
            {
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    //调用 XML
                    xmlDoc.Load(HttpContext.Current.Server.MapPath("~/template.xml"));
                    //读取 XML 文档的根节点
                    XmlElement root = xmlDoc.DocumentElement;
                    XmlNode xt = root.SelectSingleNode("template");
                    Tem = xt.InnerText;
                    //读取模板放入缓存

                    HttpContext.Current.Response.Cookies["SkinDir"].Value = Tem;
                }
                catch (Exception ex)
                {
                    // On any failure, such as a missing file or element, the message goes to the
                    // console and an empty name is returned.
                    Console.Out.Write(ex.Message);
                }
            }
            else
            {
                Tem = HttpContext.Current.Request.Cookies["SkinDir"].Value;
            }
            return Tem;
        }

        private static bool IsTemplateDir(string dir)
        {
            // Ordinal search; only the ".." sequence is rejected.
            return dir.IndexOf("..", StringComparison.Ordinal) < 0;
        }


    }
}
