/*
 * Loads a page template of the current skin. ParseHtml asks GetVar for the skin folder,
 * overwriting SkinDir, and hands SkinDir + FileName + SkinExt to LoadHtml.Load, which reads and
 * expands it.
 */
using System;
using System.Web;
using System.Web.SessionState;



namespace LoadTemplate
{
    public class GetHtml
    {
        public String SkinDir = "1";//模板 文件夹   
        public String SkinExt = ".html"; //模板要替换的页面扩展名   
        public String CharSet = "gb2312";// 编码格式
        public String FileName = "";
        public String SkinName = "";
        public Int32 ParseTimes = 0;
        private GetVar GetTem = new GetVar();


        #region Afunction



        #region 读取模板


        public string ParseHtml(string FileName)
        {
            SkinDir = GetTem.GetTem();// 从 cookie 或配置文件里获取 模板名字
            LoadHtml GsHtml = new LoadHtml();
            return GsHtml.Load(SkinDir + FileName + SkinExt);
        }
        #endregion
        #endregion

    }

}
