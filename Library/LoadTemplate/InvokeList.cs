/*
 * Offers reflection-based dispatch for template label handlers. InvokeMethod looks up a public
 * method of this class by name and calls it with the parameter string, the loop body and the raw
 * parameter. The news and flash handlers here run the same queries and substitutions as their
 * counterparts in EntrustList. They expand labels in the body through a shared LoadHtml before
 * filling row values.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Reflection;
using System.Data;
using SessionOprate;




namespace LoadTemplate
{
    public class InvokeList
    {

       /// <summary>
       /// Expands labels inside handler bodies; that call dispatches to EntrustList handlers, not
       /// to these.
       /// </summary>
       LoadHtml Con=new LoadHtml();
            /// <summary>
            /// 调用指定方法
            /// </summary>
            /// <param name="MethodName">方法名 </param>
            /// <param name="StrPars">方法参数</param>
            public object InvokeMethod(string MethodName, string StrPars, string StrTemp, string StrPar)
            {
                // GetType returns the runtime type, so public methods declared on a subclass are
                // found as well.
                Type type = this.GetType();
                // GetMethod with only a name finds public methods and matches case-sensitively, so
                // a private handler would not be found.
                MethodInfo mi = type.GetMethod(MethodName);

                // An unknown name gives null rather than an exception, so callers must handle a
                // null result.
                if (mi != null)
                {
                    // A handler reached this way must take exactly three string parameters, or
                    // Invoke throws. Exceptions inside the handler arrive wrapped in
                    // TargetInvocationException.
                    return mi.Invoke(this, new object[] {StrPars, StrTemp, StrPar});
                }

                return null;
            }

        //新闻列表的输出
        public String ParseShowNews(String StrPars, String StrTemp, String StrPar)
        {
            // StrPars is "category,count"; for example, "2,5" gives the five newest items of
            // category 2.
            Int32 newsid = 0;
            String newsname = ""; String adddate = ""; String ShowTemp = "";

            String[] StrPar_Ary = StrPars.Split(',');
            PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
            DataSet Ds_News = new DataSet();
            Ds_News = Get_Sql.GetList("select top " + Convert.ToInt32(StrPar_Ary[1]) + " newsid,newsname,adddate from news where categoryid=" + Convert.ToInt32(StrPar_Ary[0]) + " order by adddate desc");
            if (Ds_News.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < Ds_News.Tables[0].Rows.Count; i++)
                {
                    newsid = Convert.ToInt32(Ds_News.Tables[0].Rows[i]["newsid"]);
                    newsname = Ds_News.Tables[0].Rows[i]["newsname"].ToString().Trim();
                    adddate = Ds_News.Tables[0].Rows[i]["adddate"].ToString().Trim();
                    ShowTemp += Con.Regular(StrTemp);
                    // Placeholders are bare words, replaced across all the text accumulated so
                    // far.
                    ShowTemp = ShowTemp.Replace("NewsID", Convert.ToString(newsid)).Replace("NewsName", newsname).Replace("NewsTime", adddate);
                }
            }
            return ShowTemp;
        }

        //flash显示
        public String ParseFlashShow(String StrPars, String StrTemp, String StrPar)
        {
            // Reads only the first ad row and ignores its parameters; no row means an empty
            // result.
            String ShowTemp = "";
            DataSet Ds_Flash = new DataSet();
            PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
            Ds_Flash = Get_Sql.GetList("select pic1,pic2,pic3,pic4,pic1_lnk,pic2_lnk,pic3_lnk,pic4_lnk,pic1_txt,pic2_txt,pic3_txt,pic4_txt from ad");
            if (Ds_Flash.Tables[0].Rows.Count > 0)
            {
                ShowTemp += Con.Regular(StrTemp);
                ShowTemp = ShowTemp.Replace("FlashImage1", Ds_Flash.Tables[0].Rows[0]["pic1"].ToString());
                ShowTemp = ShowTemp.Replace("FlashImage2", Ds_Flash.Tables[0].Rows[0]["pic2"].ToString());
                ShowTemp = ShowTemp.Replace("FlashImage3", Ds_Flash.Tables[0].Rows[0]["pic3"].ToString());
                ShowTemp = ShowTemp.Replace("FlashImage4", Ds_Flash.Tables[0].Rows[0]["pic4"].ToString());
                ShowTemp = ShowTemp.Replace("FlashLink1", Ds_Flash.Tables[0].Rows[0]["pic1_lnk"].ToString());
                ShowTemp = ShowTemp.Replace("FlashLink2", Ds_Flash.Tables[0].Rows[0]["pic2_lnk"].ToString());
                ShowTemp = ShowTemp.Replace("FlashLink3", Ds_Flash.Tables[0].Rows[0]["pic3_lnk"].ToString());
                ShowTemp = ShowTemp.Replace("FlashLink4", Ds_Flash.Tables[0].Rows[0]["pic4_lnk"].ToString());
                ShowTemp = ShowTemp.Replace("FlashText1", Ds_Flash.Tables[0].Rows[0]["pic1_txt"].ToString());
                ShowTemp = ShowTemp.Replace("FlashText2", Ds_Flash.Tables[0].Rows[0]["pic2_txt"].ToString());
                ShowTemp = ShowTemp.Replace("FlashText3", Ds_Flash.Tables[0].Rows[0]["pic3_txt"].ToString());
                ShowTemp = ShowTemp.Replace("FlashText4", Ds_Flash.Tables[0].Rows[0]["pic4_txt"].ToString());
            }
            return ShowTemp;
        }

        
    }
}
