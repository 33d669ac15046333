/*
 * Fills keyword placeholders inside a template fragment. Each public Parse method looks up a
 * value, such as the skin path, site name, site URL, cart totals or payment forms, and returns the
 * fragment with its keyword (for example "WebName") replaced. InvokeMethod dispatches by
 * reflection: it finds a public method by name on the runtime type and calls it with the fragment
 * as its only argument, returning null when there is no such method. Gta and Gpc are shared
 * helpers for the template path and database lookups. The cart methods read the session's shop
 * user, and ParseInterPay also reads the DetailID query string of the current HTTP request.
 */
using System;
using System.Web;
using PririVel;
using SessionOprate;
using System.Data;
using System.Reflection;

namespace LoadTemplate
{
    /// <summary>
    ///InvokeVar 的摘要说明
    /// </summary>
    public class InvokeVar : System.Web.UI.Page
    {
        /// <summary>
        /// Gta supplies the template path, and Gpc runs the config, cart and price queries.
        /// </summary>
        GetVar Gta = new GetVar();
        GetPublic Gpc = new GetPublic();

        public InvokeVar()
        {
        }

        /// <summary>
        /// 调用本类的方法(需要调用的方法都必须是Public类型)
        /// </summary>
        /// <param name="MethodName">需要执行的方法方法名称</param>
        /// <param name="StrPars">方法的参数（未知类型时，object类型）</param>
        /// <returns></returns>
        public object InvokeMethod(string MethodName, string StrPars)
        {
            //创建一个Type类,根据这个类，可以启动程序
            Type type = this.GetType();
            //MethodName为方法的名称
            MethodInfo method = type.GetMethod(MethodName);
            // GetMethod matches public members by exact, case-sensitive name. The target must take
            // exactly one string, because Invoke passes StrPars as the only argument and returns
            // the method's string result boxed as an object.
            if  (method != null )
            {
                //第一个参数为，方法的拥有者
                //第二个方法为，调用方法的参数
                return method.Invoke(this, new object[] { StrPars });
            }
            // An unknown name returns null, not the unchanged fragment, so callers must handle
            // null.
            return null ;
        }

        public string ParseSkinDir(string StrPars)
        {
            string Skins = Gta.GetTem();
            Skins = Skins.Replace("~/", "");
            // Every occurrence of "SkinDir" is replaced. For example, "SkinDir/css/a.css" becomes
            // "TemHtml/Blank/css/a.css" when the template value is "~/TemHtml/Blank/".
            StrPars = StrPars.Replace("SkinDir", Skins);
            return StrPars;
        }

        #region  基本信息
        /// <summary>
        /// 网站名称
        /// </summary>
        /// <param name="StrPars"></param>
        public string ParseWebName(string StrPars)
        {
            // Reads the site name from the config row with id 1.
            string StrContent = Gpc.GetMember(" id=1", "webname", "config");
            // Replaces every "WebName" in the fragment with the site name.
            StrPars = StrPars.Replace("WebName", StrContent);
            return StrPars;
        }
        #endregion

        #region  购物信息
        /// <summary>
        /// 购物产品总数量
        /// </summary>
        /// <param name="StrPars"></param>
        public string ParseCartProNum(string StrPars)
        {
            int nums = 0;
            if (Gpc.VerifyUserLogin())
            {
                // Sums productnum over orders whose detailid belongs to this user's orderdetail
                // rows with state 8. Doubling single quotes keeps the user name a SQL literal.
                // Visitors who are not logged in keep 0.
                nums = Gpc.GetNumber("detailid in(Select detailid from orderdetail where username = '" + (SessionOprate.SessionOprate.Shop.username ?? "").Replace("'", "''") + "' and state = 8)", "sum(productnum)", "orders");
            }
            // Replaces "CartProNum" with the count, which is "0" for visitors who are not logged
            // in.
            StrPars = StrPars.Replace("CartProNum", Convert.ToString(nums));
            return StrPars;
        }

        /// <summary>
        /// 网站域名
        /// </summary>
        /// <param name="StrPars"></param>
        public string ParseWebUrl(string StrPars)
        {
            // Reads the site URL from the config row with id 1 and puts it wherever "WebUrl"
            // appears.
            string StrContent = Gpc.GetMember(" id=1", "weburl", "config");
            StrPars = StrPars.Replace("WebUrl", StrContent);
            return StrPars;
        }

        /// <summary>
        /// 购物价格总金额
        /// </summary>
        /// <param name="StrPars"></param>
        public string ParseCartTotalPrice(string StrPars)
        {
            int ids = 0;
            float TotalPrice = 0;
            if  (Gpc.VerifyUserLogin())
            {
                // Takes a single detailid from the user's orderdetail rows with state 8. Only
                // orders under that detailid are totalled.
                ids = Gpc.GetNumber(" username='" + (SessionOprate.SessionOprate.Shop.username ?? "").Replace("'", "''") + "' and state=8", "detailid", "orderdetail");
                DataSet ds = new DataSet();
                // The descending orderid sort has no effect on the sum.
                ds = Gpc.GetList("Select id,productnum from orders where detailid = " + ids + " order by orderid desc");
                 foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                 {
                    // GetVipPrice gives the unit price for the order row id, and the quantity
                    // multiplies it. For example, a price of 8 and a quantity of 2 add 16 to
                    // TotalPrice.
                    float TempPrice = Gpc.GetVipPrice(Convert.ToInt32(row["id"]));
                    TempPrice *= Convert.ToInt32(row["productnum"]);
                    TotalPrice += TempPrice; 
                }
            }
            // The float total is inserted with no fixed decimals, so 16 appears as "16".
            StrPars = StrPars.Replace("CartTotalPrice", Convert.ToString(TotalPrice));
            return StrPars;
        }
        #endregion

        #region 在线支付
        /// <summary>
        /// 在线支付方式
        /// </summary>
        /// <returns></returns>
        public string ParseInterPay(string StrPars)
        {
            // A request without DetailID yields null here, and ToString then throws.
            string detailid = System.Web.HttpContext.Current.Request.QueryString["DetailID"].ToString();
            // Each enabled gateway appends its own standalone table to banks, in the order its
            // code appears in the pays list.
            string banks = "";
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

            // An empty fragment writes the error text and ends the response.
            if (StrPars == "")
            {
                System.Web.HttpContext.Current.Response.Write("InterPay Error!");
                System.Web.HttpContext.Current.Response.End();
            }

            DataSet ds = new DataSet();
            pay pays_bll = new pay();
            // Reads the payment settings. If there are no rows, every setting stays empty and no
            // gateway markup is built.
            ds = pays_bll.GetList("");
            // Only the first row of the pay table is read.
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
            // If DetailID is not numeric, detailNum stays 0, so the lookup targets detailid 0.
            int.TryParse(detailid, out detailNum);
            // Filtering by the session user's userid limits the lookup to that user's own order
            // detail. No matching row means no gateway output.
            detail_ds = detail_bll.GetList(" detailid = " + detailNum + " and userID = " + SessionOprate.SessionOprate.Shop.userid, "");

            float FeeAmount = 0; //手续费设为0
            
            // Gateways are built only when online payment is switched on and the order detail row
            // was found.
            if (openpay == "1" && detail_ds.Tables[0].Rows.Count > 0)
            {
                // Here each comma-separated entry's value picks the gateway: "1" builds the
                // external pay form, "2" the form posting to chinabank/Send.aspx, "3" a TenPay
                // link and "4" an Alipay form. Positions do not matter, and a repeated code
                // appends that gateway twice.
                string[] banks_arr = pays.Split(',');
                for (int i = 0; i < banks_arr.Length;i++ )
                {
                    if (banks_arr[i].ToString().Trim() == "1")
                    {
                        string SendAgentPayMerchantID = "";
                        string PostBackURL = "";
                        string OrderNumber = "";
                        string OrderAmount = "";

                        SendAgentPayMerchantID = westid;
                        PostBackURL = westback;
                        OrderNumber = StrPars;
                        OrderAmount = Convert.ToString(Convert.ToSingle(detail_ds.Tables[0].Rows[0]["paids"]) + FeeAmount);
                        // Normalises the amount to two decimals by string handling. "12" becomes
                        // "12.00", "12.5" becomes "12.50", and "12.345" is cut to "12.34" without
                        // rounding.
                        string[] OrderAmount_msg = OrderAmount.Split('.');
                        if (OrderAmount_msg.Length < 2)
                        {
                            OrderAmount = OrderAmount + ".00";
                        }
                        else
                        {
                            if (OrderAmount_msg[1].Length == 1)
                            {
                                OrderAmount = OrderAmount_msg[0] + "." + OrderAmount_msg[1] + "0";
                            }
                            if (OrderAmount_msg[1].Length == 2)
                            {
                                OrderAmount = Convert.ToString(OrderAmount);
                            }
                            if (OrderAmount_msg[1].Length > 2)
                            {
                                OrderAmount = OrderAmount_msg[0] + "." + OrderAmount_msg[1].ToString().Substring(0, 2);
                            }
                        }

                        banks += "<table border=\"0\" cellspacing=\"1\" cellpadding=\"0\" align=\"center\" valign=absmiddle width=485>";
                        banks += "  <tr>";
                        banks += "   <td align=\"center\" width=\"50%\" height=\"120\"> ";
                        banks += "     <form action=\"http://www.WestPay.com.cn/Pay/WestPayReceiveOrderFromMerchant.asp\" method=\"POST\" name=\"SendOrderToWestPay\"  target=\"new\">";
                        banks += "       <input type=\"hidden\" name=\"MerchantID\" value=\"" + SendAgentPayMerchantID + "\">";
                        banks += "       <input type=\"hidden\" name=\"PostBackURL\" value=\"" + PostBackURL + "\">";
                        banks += "       <input type=\"hidden\" name=\"OrderNumber\" value=\"" + OrderNumber + "\">";
                        banks += "       <input type=\"hidden\" name=\"OrderAmount\" value=\"" + OrderAmount + "\">";
                        banks += "       <input type=\"submit\" name=\"submit\" value=\"West-Pay在线支付\">";
                        banks += "     </form></td>";
                        banks += " </tr>";
                        banks += " <tr>";
                        banks += "   <td colspan=2 align=center>本站使用西部支付平台，支持国内60余类银行卡在线实时支付<br>";
                        banks += "     <br>";
                        banks += "   </td>";
                        banks += " </tr>";
                        banks += "</table>";
                    }
                    if (banks_arr[i].ToString().Trim() == "2")
                    {
                        // The receiver details are trimmed here and HTML-attribute encoded when
                        // placed into the hidden inputs, so quotes in them cannot end the value
                        // attribute early.
                        string UserName = detail_ds.Tables[0].Rows[0]["recepit"].ToString().Trim();
                        string Address = detail_ds.Tables[0].Rows[0]["address"].ToString().Trim();
                        string Phone = detail_ds.Tables[0].Rows[0]["usertel"].ToString().Trim();
                        string Post = detail_ds.Tables[0].Rows[0]["postcode"].ToString().Trim();
                        string Consignee = detail_ds.Tables[0].Rows[0]["recepit"].ToString().Trim();
                        string Comment = detail_ds.Tables[0].Rows[0]["comments"].ToString().Trim();

                        // Unlike the first gateway, this amount is not padded, so 12.5 is sent as
                        // "12.5".
                        string v_amount = Convert.ToString(Convert.ToSingle(detail_ds.Tables[0].Rows[0]["paids"]) + FeeAmount);// 订单金额
                        string v_call = "0";//邮递费


                        string v_ymd = "0"; //国际物流
                        string v_url = chinaback; //返回地址
                        string payid = chinaid;	//商户编号
                        string key = chinakey;	//密钥
                        string v_oid = StrPars;	//支付订单号
                        banks += "<table border=\"0\" cellspacing=\"1\" cellpadding=\"0\" align=\"center\" valign=absmiddle width=485>";
                        banks += "  <tr>";
                        banks += "   <td align=\"center\" width=\"50%\" height=\"120\"> ";
                        banks += "<form name=\"formbill\" action=\"chinabank/Send.aspx\" method=\"post\">";
                        // The fragment passed in is posted as the order id.
                        banks += "<input name=\"v_oid\" type=\"hidden\" maxlength=\"64\" value=\"" + StrPars + "\">";
                        banks += "<input name=\"v_rcvname\" type=\"hidden\" value=\"" + HttpUtility.HtmlAttributeEncode(UserName) + "\">";
                        banks += "<input name=\"v_rcvpost\" type=\"hidden\" id=\"v_rcvpost\" value=\"" + HttpUtility.HtmlAttributeEncode(Post) + "\">";
                        banks += "<input type=\"hidden\" name=\"v_rcvemail\" value=\"buyer@mail.example\">";
                        banks += "<input type=\"hidden\" name=\"v_rcvmobile\" value=\"" + HttpUtility.HtmlAttributeEncode(Phone) + "\">";
                        banks += "<input name=\"remark1\" type=\"hidden\" id=\"remark1\" value=\"" + HttpUtility.HtmlAttributeEncode(Comment) + "\">";
                        banks += "<input name=\"v_ordername\" type=\"hidden\" id=\"v_ordername\" value=\"" + HttpUtility.HtmlAttributeEncode(Consignee) + "\">";
                        banks += "<input name=\"v_orderaddr\" type=\"hidden\" id=\"v_orderaddr\" value=\"" + HttpUtility.HtmlAttributeEncode(Address) + "\">";
                        banks += "<input name=\"v_ordertel\" type=\"hidden\" id=\"v_ordertel\" value=\"" + HttpUtility.HtmlAttributeEncode(Phone) + "\">";
                        banks += "<input name=\"v_orderpost\" type=\"hidden\" id=\"v_orderpost\" value=\"" + HttpUtility.HtmlAttributeEncode(Post) + "\">";
                        banks += "<input name=\"v_orderemail\" type=\"hidden\" id=\"v_orderemail\" value=\"buyer@mail.example\">";
                        banks += "<input name=\"v_ordermobile\" type=\"hidden\" id=\"v_ordermobile\" value=\"1311311311312\">";
                        banks += "<input name=\"remark2\" type=\"hidden\" id=\"remark2\" value=\"备注2\">";
                        // The amount input carries the float text computed above.
                        banks += "<input name=\"v_amount\" type=\"hidden\" value=\"" + v_amount + "\" onKeyUp=\"if(isNaN(value))execCommand('undo')\">";
                        banks += "<input type=\"submit\" name=\"Submit\" value=\" 网银支付 \">";
                        banks += "</form>";
                        banks += "   </td>";
                        banks += " </tr>";
                        banks += "</table>";
                    }
                    if (banks_arr[i].ToString().Trim() == "3")
                    {
                        string spid = "YOUR_TENPAY_BARGAINOR_ID";
                        string spkey = TenPayKey;
                        // The bill number is the time as HHmmss plus four random characters. The
                        // transaction id then prefixes spid and the date as yyyyMMdd.
                        string sp_billNo = DateTime.Now.ToString("HHmmss") + tenpay.TenpayUtil.BuildRandomStr(4);
                        string spbillno = detail_ds.Tables[0].Rows[0]["goods"].ToString();
                        string transaction_id = spid + DateTime.Now.ToString("yyyyMMdd") + sp_billNo;
                        // Builds the return address from the scheme, host and port of the current
                        // request plus the return page path.
                        string return_url = System.Web.HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + "/tenpayApp/return_url.aspx";

                        tenpay.PayRequestHandler reqHandler = new tenpay.PayRequestHandler(this.Context);

                        reqHandler.setKey(spkey);
                        reqHandler.init();
                        reqHandler.setParameter("bargainor_id", spid);
                        reqHandler.setParameter("sp_billno", spbillno);
                        reqHandler.setParameter("transaction_id", transaction_id);
                        reqHandler.setParameter("return_url", return_url);
                        reqHandler.setParameter("desc", "订单号：" + transaction_id);
                        // The amount is sent multiplied by 100, so 12.5 becomes 1250.
                        reqHandler.setParameter("total_fee", Convert.ToString(Convert.ToSingle(detail_ds.Tables[0].Rows[0]["paids"].ToString()) * 100));
                        string requestUrl = reqHandler.getRequestURL();
                        // This gateway renders as a plain text link that opens in a new window.
                        string goUrl = "<a target=\"_blank\" href=\"" + requestUrl + "\">财付通支付</a>";
                        banks += "<table border=\"0\" cellspacing=\"1\" cellpadding=\"0\" align=\"center\" valign=absmiddle width=485>";
                        banks += "  <tr>";
                        banks += "   <td align=\"center\" width=\"50%\" height=\"120\"> ";
                        banks += goUrl;
                        banks += "   </td>";
                        banks += " </tr>";
                        banks += "</table>";
                    }
                    if (banks_arr[i].ToString().Trim() == "4")
                    {
                        // The Alipay credentials and callback addresses come from AlipayConfig,
                        // not from the pay table.
                        AlipayClass.AlipayConfig Config = new AlipayClass.AlipayConfig(); ;
                        string partner = Config.Partner;
                        string key = Config.Key;
                        string seller_email = Config.Seller_email;
                        string _input_charset = Config.Input_charset;
                        string notify_url = Config.Notify_url;
                        string return_url = Config.Return_url;
                        string show_url = Config.Show_url;
                        string _sign_type = Config.Sign_type;

                        // The goods column of the order detail is reused as the trade number,
                        // subject and body.
                        string out_trade_no = detail_ds.Tables[0].Rows[0]["goods"].ToString(); //请与贵网站订单系统中的唯一订单号匹配
                        string subject = detail_ds.Tables[0].Rows[0]["goods"].ToString(); //订单名称，显示在支付宝收银台里的“商品名称”里，显示在支付宝的交易管理的“商品名称”的列表里。
                        string body = detail_ds.Tables[0].Rows[0]["goods"].ToString(); //订单描述、订单详细、订单备注，显示在支付宝收银台里的“商品描述”里
                        string total_fee = detail_ds.Tables[0].Rows[0]["paids"].ToString(); //订单总金额，显示在支付宝收银台里的“应付总额”里
                        string payment_type = "";
                        string bank_code = "";
                        // _default_bank is fixed to "directPay", so payment_type is "directPay"
                        // and bank_code stays empty.
                        string _default_bank = "directPay";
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
                        // The form markup returned by Build_Form is embedded unchanged in the
                        // table cell.
                        string sform = Service.Build_Form();

                        banks += "<table border=\"0\" cellspacing=\"1\" cellpadding=\"0\" align=\"center\" valign=absmiddle width=485>";
                        banks += "  <tr>";
                        banks += "   <td align=\"center\" width=\"50%\" height=\"120\"> ";
                        banks += sform;
                        banks += "   </td>";
                        banks += " </tr>";
                        banks += "</table>";
                    }
                }
            }
            // Replaces every "InterPay" in the fragment with the collected gateway tables. When no
            // gateway was built, the keyword is removed and replaced with an empty string.
            StrPars = StrPars.Replace("InterPay",banks);
            return StrPars;
        }
        #endregion
    }
}
