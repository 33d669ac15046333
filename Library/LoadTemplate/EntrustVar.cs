/*
 * Turns template tags into HTML or text for a shop front end. Each private Parse method reads site
 * settings, cart totals or payment settings and returns the text to insert. The constructor wraps
 * those methods as Func<string,string> delegates in Parse_Methods. Eval finds a delegate by
 * comparing the target method's name with the requested name, then calls it with the parameter
 * string. All Parse methods share the Gta helper for the template path and the Gpc helper for
 * database reads. The cart and payment methods also read the session's shop user, and
 * ParseInterPay reads the DetailID query string of the current HTTP request.
 */
using System;
using System.Web;
using System.Collections.Generic;
using PririVel;
using SessionOprate;
using System.Data;
using System.Reflection;

namespace LoadTemplate
{
    /// <summary>
    ///EntrustVar 的摘要说明
    /// </summary>
    public class EntrustVar : System.Web.UI.Page
    {
        /// <summary>
        /// 网站模板风格
        /// </summary>
        /// <param name="StrPars"></param>
        /// <returns></returns>
        private string ParseSkinDir(string StrPars)
        {
            // GetTem supplies the template path. Removing "~/" turns an app-relative value such as
            // "~/TemHtml/Blank/" into "TemHtml/Blank/", which can be used directly in relative
            // links.
            string Skins = Gta.GetTem();
            Skins = Skins.Replace("~/", "");
            return Skins;
        }

        #region  基本信息

        /// <summary>
        /// 网站名称
        /// </summary>
        /// <param name="StrPars"></param>
        /// <returns></returns>
        private string ParseWebName(string StrPars)
        {
            // Site settings sit in the config row with id 1. GetMember receives the filter, the
            // column and the table, and returns that single column as text.
            return Gpc.GetMember(" id=1", "webname", "config");
        }
        /// <summary>
        /// 公司logo
        /// </summary>
        /// <param name="StrPars"></param>
        /// <returns></returns>
        private string ParseWebLogo(string StrPars)
        {
            return Gpc.GetMember(" id=1", "weblogo", "config");
        }
        /// <summary>
        /// seo
        /// </summary>
        /// <param name="StrPars"></param>
        /// <returns></returns>
        private string ParseWebTitle(string StrPars)
        {
            DataSet ds = new DataSet();
            // One query fetches all four head fields. Rows[0] needs the id 1 config row to exist,
            // because indexing an empty result throws.
            ds = Gpc.GetList("select webname,title,keywords,content from config where id = 1");           
            // webname becomes the page title, title fills the Abstract meta, keywords fills the
            // keywords meta and content fills the description meta. A favicon link sits between
            // them.
            return "<title>" + ds.Tables[0].Rows[0]["webname"].ToString() + "</title><link href=\"favicon.ico\" rel=\"shortcut icon\" /><meta name=Abstract content=\"" + ds.Tables[0].Rows[0]["title"].ToString() + "\"><meta name=keywords content=\"" + ds.Tables[0].Rows[0]["keywords"].ToString() + "\"><meta name=description content=\"" + ds.Tables[0].Rows[0]["content"].ToString() + "\">";
        }
        #endregion

        #region  购物信息
        /// <summary>
        /// 购物产品总数量
        /// </summary>
        /// <param name="StrPars"></param>
        /// <returns></returns>
        private string ParseCartProNum(string StrPars)
        {
            int nums = 0;
            // Visitors who are not logged in skip the query and get "0".
            if (Gpc.VerifyUserLogin())
            {
              // Sums productnum over orders whose detailid belongs to this user's orderdetail rows
              // with state 8. Doubling single quotes keeps the user name inside the SQL literal,
              // and a null user name becomes an empty string.
              nums = Gpc.GetNumber("detailid in(Select detailid from orderdetail where username = '" + (SessionOprate.SessionOprate.Shop.username ?? "").Replace("'", "''") + "' and state = 8)", "sum(productnum)", "orders");
            }
            return nums.ToString();
        }

        /// <summary>
        /// 网站域名
        /// </summary>
        /// <param name="StrPars"></param>
        /// <returns></returns>
        private string ParseWebUrl(string StrPars)
        {
            return Gpc.GetMember(" id=1", "weburl", "config");
        }

        /// <summary>
        /// 购物价格总金额
        /// </summary>
        /// <param name="StrPars"></param>
        /// <returns></returns>
        private string ParseCartTotalPrice(string StrPars)
        {
            int ids = 0;
            float TotalPrice = 0;
            if (Gpc.VerifyUserLogin())
            {
                // Takes one detailid from the user's orderdetail rows with state 8. Only orders
                // under that detailid are priced below.
                ids = Gpc.GetNumber(" username='" + (SessionOprate.SessionOprate.Shop.username ?? "").Replace("'", "''") + "' and state=8", "detailid", "orderdetail");
                DataSet ds = new DataSet();
                // The descending orderid sort does not change the sum.
                ds = Gpc.GetList("Select id,productnum from orders where detailid = " + ids + " order by orderid desc");
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    // GetVipPrice supplies the unit price for the order row id, and the quantity
                    // multiplies it. For example, a price of 12.5 and a quantity of 3 give 37.5,
                    // which is added to TotalPrice.
                    float TempPrice = Gpc.GetVipPrice(Convert.ToInt32(row["id"]));
                    TempPrice *= Convert.ToInt32(row["productnum"]);
                    TotalPrice += TempPrice;
                }
            }
            // The float is printed with no fixed decimals, so 37.5 gives "37.5" and 40 gives "40".
            return System.Convert.ToString(TotalPrice);
        }
        #endregion

        #region 在线支付
        /// <summary>
        /// 在线支付方式
        /// </summary>
        /// <returns></returns>
        private string ParseInterPay(string StrPars)
        {
            // A request without DetailID yields null here, so ToString throws before any HTML is
            // built.
            string detailid = System.Web.HttpContext.Current.Request.QueryString["DetailID"].ToString();
            // The markup opens a table and a first row. Each enabled gateway appends cells, and
            // the closing tags are added just before the return.
            string banks = "<table style='width:100%;'><tr>";
            string pays = "";
            string openpay = "";
            string westid = "";
            string westback = "";
            string billid = "";
            string billkey = "";
            string billback = "";
            string chinaid = "";
            string chinakey = "";
            string chinaback = "";
            string epayid = "";
            string epaypwd = "";
            string epaykey = "";
            string paypalid = "";
            string paypalback = "";
            string sellerEmail = "";
            string securityCode = "";
            string TenPayKey = "";

            // An empty parameter writes the error text and ends the response instead of rendering
            // buttons.
            if (StrPars == "")
            {
                System.Web.HttpContext.Current.Response.Write("InterPay Error!");
                System.Web.HttpContext.Current.Response.End();
            }

            DataSet ds = new DataSet();
            pay pays_bll = new pay();
            // Reads the payment settings. If there are no rows, every setting stays empty, openpay
            // is not "1", and only the empty table comes back.
            ds = pays_bll.GetList("");
            if (ds.Tables[0].Rows.Count > 0)
            {
                pays = ds.Tables[0].Rows[0]["pays"].ToString();
                openpay = ds.Tables[0].Rows[0]["openpay"].ToString();
                westid = ds.Tables[0].Rows[0]["westid"].ToString();
                westback = ds.Tables[0].Rows[0]["westback"].ToString();
                billid = ds.Tables[0].Rows[0]["billid"].ToString();
                billkey = ds.Tables[0].Rows[0]["billkey"].ToString();
                billback = ds.Tables[0].Rows[0]["billback"].ToString();
                chinaid = ds.Tables[0].Rows[0]["chinaid"].ToString();
                chinakey = ds.Tables[0].Rows[0]["chinakey"].ToString();
                chinaback = ds.Tables[0].Rows[0]["chinaback"].ToString();
                epayid = ds.Tables[0].Rows[0]["epayid"].ToString();
                epaypwd = ds.Tables[0].Rows[0]["epaypwd"].ToString();
                epaykey = ds.Tables[0].Rows[0]["epaykey"].ToString();
                paypalid = ds.Tables[0].Rows[0]["paypalid"].ToString();
                paypalback = ds.Tables[0].Rows[0]["paypalback"].ToString();
                sellerEmail = ds.Tables[0].Rows[0]["sellerEmail"].ToString();
                securityCode = ds.Tables[0].Rows[0]["securityCode"].ToString();
                TenPayKey = ds.Tables[0].Rows[0]["TenPayKey"].ToString();
            }


            orderdetail detail_bll = new orderdetail();
            DataSet detail_ds = new DataSet();
            int detailNum;
            // If DetailID is not numeric, TryParse leaves detailNum at 0, so the query looks for
            // detailid 0.
            int.TryParse(detailid, out detailNum);
            // The userID filter restricts the lookup to the logged-in shop user's orders. Someone
            // else's DetailID returns no rows, and then no buttons are built.
            detail_ds = detail_bll.GetList(" detailid = " + detailNum + " and userID = " + SessionOprate.SessionOprate.Shop.userid, "");

            float FeeAmount = 0; //手续费设为0

            if (openpay == "1" && detail_ds.Tables[0].Rows.Count > 0)
            {
                // pays 按支付设置页面的顺序为每个接口保存一个 0/1 开关（第 3 个财付通，第 4 个支付宝）。
                string[] banks_arr = pays.Split(',');
                for (int i = 0; i < banks_arr.Length; i++)
                {
                    
                    // Only the flag in the third position is checked for this gateway, and it must
                    // be exactly "1" after trimming.
                    if (i == 2 && banks_arr[i].ToString().Trim() == "1")
                    {
                        string spid = "YOUR_TENPAY_BARGAINOR_ID";
                        string spkey = TenPayKey;
                        // The bill number is the time as HHmmss plus four random characters. The
                        // transaction id prefixes spid and the date as yyyyMMdd, for example spid
                        // + "20xxMMdd" + "143005" + four characters.
                        string sp_billNo = DateTime.Now.ToString("HHmmss") + tenpay.TenpayUtil.BuildRandomStr(4);
                        string spbillno = detail_ds.Tables[0].Rows[0]["goods"].ToString();
                        string transaction_id = spid + DateTime.Now.ToString("yyyyMMdd") + sp_billNo;
                        // GetLeftPart(UriPartial.Authority) keeps only the scheme, host and port
                        // of the current request. The return page path is appended to that.
                        string return_url = System.Web.HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + "/tenpayApp/return_url.aspx";

                        tenpay.PayRequestHandler reqHandler = new tenpay.PayRequestHandler(this.Context);

                        reqHandler.setKey(spkey);
                        reqHandler.init();
                        reqHandler.setParameter("bargainor_id", spid);
                        reqHandler.setParameter("sp_billno", spbillno);
                        reqHandler.setParameter("transaction_id", transaction_id);
                        reqHandler.setParameter("return_url", return_url);
                        reqHandler.setParameter("desc", "订单号：" + transaction_id);
                        // The paids amount is multiplied by 100, so 12.5 is sent as 1250.
                        reqHandler.setParameter("total_fee", Convert.ToString(Convert.ToSingle(detail_ds.Tables[0].Rows[0]["paids"].ToString()) * 100));
                        string requestUrl = reqHandler.getRequestURL();
                        string goUrl = "<a target=\"_blank\" href=\"" + requestUrl + "\" title='财付通支付'><img src='TemHtml/Blank/images/1.jpg' style='display:block;border:0px;' /></a>";
                        banks += "<td><table border=\"0\"  cellspacing=\"1\" cellpadding=\"0\" align=\"center\" valign=absmiddle width='150px'>";
                        banks += "  <tr>";
                        banks += "   <td align=\"center\" width=\"50%\" height=\"80\"> ";
                        banks += goUrl;
                        banks += "   </td>";
                        banks += " </tr>";
                        // This block closes the first table row. The Alipay block that follows
                        // opens its own row.
                        banks += "</table></td></tr>";
                    }
                    if (i == 3 && banks_arr[i].ToString().Trim() == "1")
                    {
                        // Unlike the TenPay key, the Alipay credentials and callback addresses
                        // come from AlipayConfig, not from the pay table.
                        AlipayClass.AlipayConfig Config = new AlipayClass.AlipayConfig();
                        string partner = Config.Partner;
                        string key = Config.Key;
                        string seller_email = Config.Seller_email;
                        string _input_charset = Config.Input_charset;
                        string notify_url = Config.Notify_url;
                        string return_url = Config.Return_url;
                        string show_url = Config.Show_url;
                        string _sign_type = Config.Sign_type;

                        // The goods column of the order detail serves as the trade number, the
                        // subject and the body.
                        string out_trade_no = detail_ds.Tables[0].Rows[0]["goods"].ToString(); //请与贵网站订单系统中的唯一订单号匹配
                        string subject = detail_ds.Tables[0].Rows[0]["goods"].ToString(); //订单名称，显示在支付宝收银台里的“商品名称”里，显示在支付宝的交易管理的“商品名称”的列表里。
                        string body = detail_ds.Tables[0].Rows[0]["goods"].ToString(); //订单描述、订单详细、订单备注，显示在支付宝收银台里的“商品描述”里
                        string total_fee = detail_ds.Tables[0].Rows[0]["paids"].ToString(); //订单总金额，显示在支付宝收银台里的“应付总额”里
                        string payment_type = "";
                        string bank_code = "";
                        string _default_bank = "directPay";
                        // _default_bank is fixed to "directPay", so payment_type is always
                        // "directPay" and bank_code stays empty.
                        if (_default_bank == "directPay")
                        {
                            payment_type = "directPay";
                        }
                        else
                        {
                            payment_type = "bankPay";
                            bank_code = _default_bank;
                        }
                        //扩展功能参数
                        string royalty_type = "";// 提成类型
                        string royalty_parameters = "";//ROYALTY_TYPE为"10"或"15"时必填

                        //防钓鱼功能参数
                        string anti_phishing_key = "";
                        string exter_invoke_ip = "";

                        //代付功能参数
                        string extra_common_param = "";
                        string buyer_email = "";


                        AlipayClass.AlipayService Service = new AlipayClass.AlipayService(partner, seller_email, return_url, notify_url, show_url, out_trade_no, subject,
                            body, total_fee, payment_type, bank_code, royalty_type, royalty_parameters, anti_phishing_key, exter_invoke_ip, extra_common_param,
                            buyer_email, key, _input_charset, _sign_type);
                        // The form markup returned by Build_Form is embedded as-is in the cell.
                        // This block leaves its row open, and the closing tags after the loop end
                        // that row.
                        string sform = Service.Build_Form();
                        banks += "<tr><td><table border=\"0\" cellspacing=\"1\" cellpadding=\"0\" align=\"center\" valign=absmiddle width='150px'>";
                        banks += "  <tr>";
                        banks += "   <td align=\"center\" width=\"50%\" height=\"80\"> ";
                        banks += sform;
                        banks += "   </td>";
                        banks += " </tr>";
                        banks += "</table></td>";
                    }
                }
            }
            // Closes the open row and the outer table. This happens whether or not any gateway was
            // added.
            banks += "</tr></table>";
            return banks;
        }
        #endregion

        /// <summary>
        /// Gta supplies the template path.
        /// </summary>
        private GetVar Gta = new GetVar();
        /// <summary>
        /// Gpc runs every config, cart and price query in this class.
        /// </summary>
        private GetPublic Gpc = new GetPublic();
        /// <summary>
        /// Eval looks entries up by their method names. The list order only matters for the
        /// fallback to the first entry.
        /// </summary>
        public List<Func<string, string>> Parse_Methods = new List<Func<string, string>>();
        /// <summary>
        /// Registers every Parse method. A new Parse method has to be added here before Eval can
        /// reach it.
        /// </summary>
        public EntrustVar()
        {
            Parse_Methods.Add(new Func<string, string>(ParseSkinDir));
            Parse_Methods.Add(new Func<string, string>(ParseWebName));
            Parse_Methods.Add(new Func<string, string>(ParseCartProNum));
            Parse_Methods.Add(new Func<string, string>(ParseWebUrl));
            Parse_Methods.Add(new Func<string, string>(ParseCartTotalPrice));
            Parse_Methods.Add(new Func<string, string>(ParseInterPay));
            Parse_Methods.Add(new Func<string, string>(ParseWebTitle));
            Parse_Methods.Add(new Func<string, string>(ParseWebLogo));
        }

        /// <summary>
        /// Resolves StrFunc by exact method name, such as "ParseWebName", and passes StrPar to the
        /// chosen method.
        /// </summary>
        public string Eval(string StrFunc, string StrPar)
        {
            // Starting at 0 means an unknown name runs the first entry, ParseSkinDir, rather than
            // failing.
            int index = 0;
            // The loop does not stop at a match, so if two entries shared a name, the last one
            // would win. For example, "ParseWebUrl" ends with index 3.
            for (int i = 0; i < Parse_Methods.Count; i++)
            {
                if (Parse_Methods[i].Method.Name.ToString() == StrFunc)
                {
                    index = i;
                }
            }
            return Parse_Methods[index].Invoke(StrPar);
        }
    }
}
