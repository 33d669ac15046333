/*
 * Holds the handlers that LoadHtml.Regular calls for block labels such as
 * {@ShowClass()}body{/ShowClass}. Each handler runs a query through PririVel.GetPublic.GetList. It
 * copies the body once per row, or once for the first row, and replaces placeholder tokens with
 * column values. Eval picks a handler by comparing the requested name with the registered
 * delegates' method names. Several handlers pass their body to LoadHtml.Regular, which builds a
 * new EntrustList for each label, so labels nested inside a body are expanded recursively.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.SessionState;
using System.Data;
using SessionOprate;




namespace LoadTemplate
{
    /// <summary>
    /// Not public, so only code in this assembly can create it. LoadHtml.Regular builds a fresh
    /// instance for every block label it meets.
    /// </summary>
    class EntrustList
    {
       /// <summary>
       /// Expands labels inside handler bodies; each EntrustList creates its own LoadHtml.
       /// </summary>
       LoadHtml Con=new LoadHtml();
            /// <summary>
            /// Every delegate takes the parameter string, the loop body and the raw parameter, and
            /// returns the rendered text.
            /// </summary>
            public List<Func<String, String, String, String>> Parse_Methods = new List<Func<String, String, String, String>>();
           public EntrustList()
            {
                // Order matters: Eval falls back to position 0, so ParseFlashShow, registered
                // first, runs for any name that matches nothing.
                Parse_Methods.Add(ParseFlashShow);
                Parse_Methods.Add(ParseShowProducts);
                Parse_Methods.Add(ParseShowClass);
                Parse_Methods.Add(ParseChildClass);
                Parse_Methods.Add(ParseFriendUrl);
                Parse_Methods.Add(ParseNoticeSort);
                Parse_Methods.Add(ParseWebInformation);
            }       
        public String Eval(String StrFunc, String StrPars, String StrTemp, String StrPar)
        {
            // Starts at 0 and moves only on a match, so an unknown name runs the first handler;
            // the loop keeps the last match found.
            Int32 index = 0;
            for (Int32 i = 0; i < Parse_Methods.Count; i++)
            {
                // The comparison is exact and case-sensitive, while Regular matches label names
                // ignoring case. So {@showclass()} asks for Parseshowclass, finds no match and
                // ends up in ParseFlashShow.
                if (Parse_Methods[i].Method.Name.ToString() == StrFunc)
                    index = i;
            }
            // Regular passes the same value as StrPars and StrPar; only ParseFriendUrl reads
            // StrPar.
            return Parse_Methods[index](StrPars, StrTemp, StrPar);
        }

        //新闻列表的输出
        public String ParseShowNews(String StrPars, String StrTemp, String StrPar)
        {
            // Expects StrPars as "category,count": "3,10" gives the ten newest rows of category 3.
            // A missing second part throws IndexOutOfRangeException, and a non-numeric part throws
            // FormatException from Convert.ToInt32.
            Int32 newsid = 0;
            String newsname = ""; String adddate = ""; String ShowTemp = "";

            String[] StrPar_Ary = StrPars.Split(',');
            PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
            DataSet Ds_News = new DataSet();
            Ds_News = Get_Sql.GetList("select top " + Convert.ToInt32(StrPar_Ary[1]) + " newsid,newsname,adddate from news where categoryid=" + Convert.ToInt32(StrPar_Ary[0]) + " order by adddate desc");
            // Rows come newest first by adddate; with no rows the result is an empty string.
            if (Ds_News.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < Ds_News.Tables[0].Rows.Count; i++)
                {
                    newsid = Convert.ToInt32(Ds_News.Tables[0].Rows[i]["newsid"]);
                    newsname = Ds_News.Tables[0].Rows[i]["newsname"].ToString().Trim();
                    adddate = Ds_News.Tables[0].Rows[i]["adddate"].ToString().Trim();
                    // Each row appends a freshly expanded copy of the body. Labels in the body are
                    // expanded before the News tokens are filled, so they cannot see the row's
                    // values.
                    ShowTemp += Con.Regular(StrTemp);
                    // This runs over all the text built so far, but earlier copies already had
                    // their tokens replaced on earlier passes. Tokens are bare words matched as
                    // plain substrings.
                    ShowTemp = ShowTemp.Replace("NewsID", Convert.ToString(newsid)).Replace("NewsName", newsname).Replace("NewsTime", adddate);
                }
            }
            return ShowTemp;
        }


//站点信息替换  
       public String ParseWebInformation(String StrPars, String StrTemp, String StrPar)
       {
           // Ignores its parameters and fills the body from the first row of the config table.
           // With no row it returns an empty string.
           String ShowTemp = "";
           DataSet Ds_Info = new DataSet();
           PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
           // Only five of the selected columns are used below.
           Ds_Info = Get_Sql.GetList("select webname,webemail,[rule],notify,address,postcode,tel,copyright,weblogo,webbanner,weburl,paymethord,musicurl,musicid,process,deliveryfee,transport,businesstime,support,law,faq,clause,bgclr8,bgclr7,bgclr6,bgclr5,bgclr1,bgclr4,bgclr3,webimg4,webimg1,webimg2,webimg3,webimg5,webimg6,webimg7,webimg8,webimg9,webimg10,webimg11,webimg12,webimg13,webimg14,bgclr2,bigbanner,webbj1,webbj2,webbj9,webbj4,webbj5,webbj6,webbj7,webbj8,webbj3,secret,qq,hqq,caiqq,webimg15,help1,help2,help3,help4,help5,DEF_BBS_EmailMode,BoardStyle,shouhou,peisong,wun,wpd,fh_ren,fh_address,fh_phone,fh_mobile,fh_company,fh_youbian,title,content,keywords,keywords1,keywords2,keywords3,keywords4,keywords5,keywords6,installed from config");
//站点信息
           if (Ds_Info.Tables[0].Rows.Count > 0)
            {
                ShowTemp += Con.Regular(StrTemp);
                // Replacements are plain substring matches applied one after another. A token such
                // as tel is replaced wherever it appears, including inside longer words or inside
                // a value inserted by an earlier line.
                ShowTemp = ShowTemp.Replace("webname", Ds_Info.Tables[0].Rows[0]["webname"].ToString());
                ShowTemp = ShowTemp.Replace("tel", Ds_Info.Tables[0].Rows[0]["tel"].ToString());
                ShowTemp = ShowTemp.Replace("webemail", Ds_Info.Tables[0].Rows[0]["webemail"].ToString());
                ShowTemp = ShowTemp.Replace("address", Ds_Info.Tables[0].Rows[0]["address"].ToString());
                ShowTemp = ShowTemp.Replace("webbj1", Ds_Info.Tables[0].Rows[0]["webbj1"].ToString());
            }
            return ShowTemp;
        }
        //flash显示
       public String ParseFlashShow(String StrPars, String StrTemp, String StrPar)
        {
            // Fills FlashImage1-4, FlashLink1-4 and FlashText1-4 from the first row of the ad
            // table and ignores its parameters. Because Eval falls back to it, this also renders
            // any label whose name matches nothing.
            String ShowTemp="";
            DataSet Ds_Flash = new DataSet();
            PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
            Ds_Flash = Get_Sql.GetList("select pic1,pic2,pic3,pic4,pic1_lnk,pic2_lnk,pic3_lnk,pic4_lnk,pic1_txt,pic2_txt,pic3_txt,pic4_txt from ad");
            if (Ds_Flash.Tables[0].Rows.Count > 0)
            {
                // Labels in the body are expanded before the Flash tokens are filled.
                ShowTemp += Con.Regular(StrTemp);
                // None of the twelve tokens is a substring of another, so the order of these
                // replacements does not change the result.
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
        //商品输出
        private String ParseShowProducts(String StrPars, String StrTemp, String StrPar)
        {
            // Expects "kind,count". "NewProduct,8" selects the eight highest-id products flagged
            // recommend=1, and "Recomment,4" the four flagged indextj=1; both also require isfb=0
            // and iscx=1.
            String SQLSrt = "";
            String[] StrPar_Ary = StrPars.Split(',');
            // Only these two kinds build a query; any other first part leaves SQLSrt empty when it
            // reaches GetList.
            switch (StrPar_Ary[0].ToString())
            {
                case "NewProduct":
                    SQLSrt = "Select Top " + Convert.ToInt32(StrPar_Ary[1].ToString()) + " * From Product Where isfb=0 and iscx=1 and recommend=1 Order By id desc";
                    break;
                case "Recomment":
                    SQLSrt = "Select Top " + Convert.ToInt32(StrPar_Ary[1].ToString()) + " * From Product Where isfb=0 and iscx=1 and indextj=1 Order By id desc";
                    break;
            }

            PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
            string ShowTemp = "";
            DataSet Ds_Product = new DataSet();
            Ds_Product = Get_Sql.GetList(SQLSrt);
            if (Ds_Product.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow Dr_Product in Ds_Product.Tables[0].Rows)
                {

                    // When Shop is null, both $MarketPrice and $UserPrice come from price2.
                    if (SessionOprate.SessionOprate.Shop == null)
                    {
                        // The body is not run through Regular here, so nested block labels inside
                        // it stay as written. Single labels and {$...} variables are still handled
                        // by the later passes of the Regular call that invoked this label.
                        ShowTemp += StrTemp.Replace("$ProductID", Dr_Product["ID"].ToString()).Replace("$ProductName", Dr_Product["name"].ToString()).Replace("$ProductPic", Dr_Product["pic"].ToString()).Replace("$MarketPrice", Dr_Product["price2"].ToString()).Replace("$UserPrice", Dr_Product["Price2"].ToString());
                    }
                    else
                    {
                        int vip = SessionOprate.SessionOprate.Shop.vip;
                        // The vip level picks the price column: vip 0 reads Price2, vip 1 Price3,
                        // vip 2 Price4. A level with no such column makes the DataRow indexer
                        // throw ArgumentException.
                        ShowTemp += StrTemp.Replace("$ProductID", Dr_Product["ID"].ToString()).Replace("$ProductName", Dr_Product["name"].ToString()).Replace("$ProductPic", Dr_Product["pic"].ToString()).Replace("$MarketPrice", Dr_Product["price2"].ToString()).Replace("$UserPrice", Dr_Product["Price" + (vip + 2)].ToString());
                    }

                }
            }


            return ShowTemp;
        }

        //商品总类循环标签替换
        public String ParseShowClass(String StrPars, String StrTemp, String StrPar)
        {
            // Repeats the body once per category in categoryorder order. A row with an empty id or
            // name gets fixed placeholder text in both tokens; DBNull also prints as empty. An
            // empty table yields one copy with both tokens blank.
            String SQLSrt = "Select categoryid,categorys from category order by categoryorder asc";
            PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
            string ShowTemp = "";
            DataSet Ds_Class = new DataSet();
            Ds_Class = Get_Sql.GetList(SQLSrt);
            if (Ds_Class.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow Dr_Class in Ds_Class.Tables[0].Rows)
                {
                    if (Dr_Class["categoryid"].ToString() != "" && Dr_Class["categorys"].ToString() != "")
                    {
                        ShowTemp += StrTemp.Replace("$CateID", Dr_Class["categoryid"].ToString()).Replace("$CateName", Dr_Class["categorys"].ToString());
                    }
                    else
                    {
                        ShowTemp += StrTemp.Replace("$CateID", "暂无").Replace("$CateName", "暂无");
                    }
                }
            }
            else
            {
                ShowTemp += StrTemp.Replace("$CateID", "").Replace("$CateName", "");
            }
            // Regular runs after $CateID is filled, so a label in the body can use it:
            // {@ChildClass($CateID)}...{/ChildClass} becomes ChildClass(5) for category 5 and
            // lists that category's sorts.
            return Con.Regular(ShowTemp);
        }

        //商品子类循环替换
        public String ParseChildClass(String StrPars, String StrTemp, String StrPar)
        {
            // StrPars must be a single integer category id. Regular turns an empty parameter into
            // "0", and any other non-numeric text throws FormatException.
            String SQLSrt = "Select sortsid,sort from sorts where categoryid = " + Convert.ToInt32(StrPars) + " order by sortsorder asc";
            PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
            string ShowTemp = "";
            DataSet Ds_Class = new DataSet();
            Ds_Class = Get_Sql.GetList(SQLSrt);
            if (Ds_Class.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow Dr_Class in Ds_Class.Tables[0].Rows)
                {
                    // Incomplete rows and an empty result both produce copies with $SortID and
                    // $SortName blanked, so the body still appears.
                    if (Dr_Class["sortsid"].ToString() != "" && Dr_Class["sort"].ToString() != "")
                    {
                        ShowTemp += StrTemp.Replace("$SortID", Dr_Class["sortsid"].ToString()).Replace("$SortName", Dr_Class["sort"].ToString());
                    }
                    else
                    {
                        ShowTemp += StrTemp.Replace("$SortID", "").Replace("$SortName", "");
                    }
                }
            }
            else
            {
                ShowTemp += StrTemp.Replace("$SortID", "").Replace("$SortName", "");
            }
            // There is no Regular call here, so nested block labels in the body are left as
            // written.
            return ShowTemp;
        }

        //公告分类循环标签替换
        public String ParseNoticeSort(String StrPars, String StrTemp, String StrPar)
        {
            // Follows the ParseChildClass pattern over the newclass table in categoryorder order,
            // filling $NoticeSortID and $NoticeSortName. Its parameters are ignored.
            String SQLSrt = "Select categoryid,category from newclass order by categoryorder asc";
            PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
            string ShowTemp = "";
            DataSet Ds_Class = new DataSet();
            Ds_Class = Get_Sql.GetList(SQLSrt);
            if (Ds_Class.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow Dr_Class in Ds_Class.Tables[0].Rows)
                {
                    if (Dr_Class["categoryid"].ToString() != "" && Dr_Class["category"].ToString() != "")
                    {
                        ShowTemp += StrTemp.Replace("$NoticeSortID", Dr_Class["categoryid"].ToString()).Replace("$NoticeSortName", Dr_Class["category"].ToString());
                    }
                    else
                    {
                        ShowTemp += StrTemp.Replace("$NoticeSortID", "").Replace("$NoticeSortName", "");
                    }
                }
            }
            else
            {
                ShowTemp += StrTemp.Replace("$NoticeSortID", "").Replace("$NoticeSortName", "");
            }
            return ShowTemp;
        }

        

        //友情链接循环替换
        public String ParseFriendUrl(String StrPars, String StrTemp, String StrPar)
        {
            string retstr = "";
            // StrPar chooses the source. "0", which Regular also uses for an empty parameter,
            // lists text links from links; any other value lists image links from imglinks and
            // also fills $FriendImg.
            if (StrPar == "0")
            {
                DataSet Ds_FriendUrl = new DataSet();
                PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
                Ds_FriendUrl = Get_Sql.GetList("select linkname,linkurl from links order by linkorder asc");
                if (Ds_FriendUrl.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow Dr_FriendUrl in Ds_FriendUrl.Tables[0].Rows)
                    {
                        // Both name and url must be non-empty; otherwise the copy is emitted with
                        // blank tokens.
                        if (Dr_FriendUrl["linkname"].ToString() != "" && Dr_FriendUrl["linkurl"].ToString() != "")
                        {
                            retstr += StrTemp.Replace("$FriendUrl", Dr_FriendUrl["linkurl"].ToString()).Replace("$FriendName", Dr_FriendUrl["linkname"].ToString());
                        }
                        else
                        {
                            retstr += StrTemp.Replace("$FriendUrl", "").Replace("$FriendName", "");
                        }
                    }
                }
                else
                {
                    // An empty table still yields one blanked copy of the body.
                    retstr += StrTemp.Replace("$FriendUrl", "").Replace("$FriendName", "");
                }
            }
            else
            {
                DataSet Ds_FriendUrl = new DataSet();
                PririVel.GetPublic Get_Sql = new PririVel.GetPublic();
                Ds_FriendUrl = Get_Sql.GetList("select linkname,linkurl,linkimg from imglinks order by linkorder asc");
                if (Ds_FriendUrl.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow Dr_FriendUrl in Ds_FriendUrl.Tables[0].Rows)
                    {
                        if (Dr_FriendUrl["linkname"].ToString() != "" && Dr_FriendUrl["linkurl"].ToString() != "")
                        {
                            // linkimg is not part of the emptiness check, so a link with no image
                            // gets an empty $FriendImg.
                            retstr += StrTemp.Replace("$FriendUrl", Dr_FriendUrl["linkurl"].ToString()).Replace("$FriendName", Dr_FriendUrl["linkname"].ToString()).Replace("$FriendImg", Dr_FriendUrl["linkimg"].ToString());
                        }
                        else
                        {
                            retstr += StrTemp.Replace("$FriendUrl", "").Replace("$FriendName", "").Replace("$FriendImg", "");
                        }
                    }
                }
                else
                {
                    retstr += StrTemp.Replace("$FriendUrl", "").Replace("$FriendName", "").Replace("$FriendImg", "");
                }
            }
            return retstr;
        }





    }
}
