/*
 * Admin page that pulls product listings from a remote site and inserts them as new products. On
 * first load it fills a category list, and choosing a category fills a brand list. On submit it
 * reads the collection settings for that category from cj_num and fetches page 1 of the remote
 * list to learn the page count. It then fetches every page, cuts each item out of the text by
 * marker strings, downloads its two pictures into /upload/product/, and adds items whose wid is
 * not yet stored for the category.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net;
using System.IO;
using System.Text;
using SessionOprate;
using PririVel;
using LanleTec;

public partial class Admin_ReadPro_ReadPro :System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected ScriptManager ScriptManager1;
    protected Label Label2;
    protected DropDownList sjid;
    protected Label Label1;
    protected DropDownList ppname;
    protected Label Label3;
    protected TextBox AjaxDateFrom;
    protected ImageButton CalendarAjaxFrom;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected Label Label14;
    protected TextBox AjaxDateTo;
    protected ImageButton CalendarAjaxTo;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Button LoadPro;
    protected HtmlForm form1;

    /// <summary>
    /// Each fetch creates a new WebClient and stores it here, so these fields only hold the client
    /// of the latest request.
    /// </summary>
    public WebClient Down;
    public WebClient Load;
    
    GetPublic GetPublic = new GetPublic();
    PririVel.ziduan userzd = new PririVel.ziduan();
    PririVel.product productService = new PririVel.product();
    LanleTec.product productMod;
    /// <summary>
    /// Number of products inserted by the current click; a new page object is built per request, so
    /// it starts at 0 each time.
    /// </summary>
    public int Count = 0;

    #region 初始化
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on the first request keeps the selections that ViewState restores on
        // postbacks.
        if (!IsPostBack)
        {
            ReadBusiness();
        }
    }

    //[2016/2/16][读取采集数据]
    public void ReadBusiness()
    {
        DataSet ds = new DataSet();
        ds = GetPublic.GetList("SELECT * FROM product_type WHERE type=0 ORDER BY px");
        sjid.DataTextField = "type_name";
        sjid.DataValueField = "ID";
        sjid.DataSource = ds.Tables[0].DefaultView;
        sjid.DataBind();
        // The empty-valued placeholder at index 0 is what LoadPro_Click tests to tell that no
        // category was chosen.
        sjid.Items.Insert(0, new ListItem("请选择分类", ""));

        // Brands stay empty apart from this placeholder until a category is picked.
        ppname.Items.Insert(0, new ListItem("请选择品牌", ""));
    }

    protected void sjid_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Clearing first drops the placeholder and the previous category's brands; the rebound
        // list gets no placeholder.
        ppname.Items.Clear();
        int pxid;
        // A non-numeric value such as the empty placeholder leaves pxid at 0, so the query then
        // asks for brands whose fatherID is 0.
        int.TryParse(sjid.SelectedValue.ToString(), out pxid);
        DataSet ds = new DataSet();
        ds = GetPublic.GetList("SELECT * FROM product_type WHERE type=1 AND fatherID=" + pxid);
        ppname.DataTextField = "type_name";
        ppname.DataValueField = "ID";
        ppname.DataSource = ds.Tables[0].DefaultView;
        ppname.DataBind();
    }
    #endregion
    #region 方法
    //[2016/2/15][截取指定区间内的字符串]
    public string GetString(string Content, string StartString, string EndString)
    {
        string Cont = "";
        if (Content.Length > 0 && Content != "没有找到字符串")
        {
            // Takes the text from the first StartString up to the first EndString after it, then
            // strips both markers. Example: Content "x\"itemid\":42,\"a\"" with markers
            // "\"itemid\":" and "," gives "\"itemid\":42", then "42". If either marker is absent,
            // IndexOf gives -1 and the Substring call throws.
            Cont = Content.Substring(Content.IndexOf(StartString), Content.IndexOf(EndString, Content.IndexOf(StartString)) - Content.IndexOf(StartString)).Replace(EndString, "").Replace(StartString,"");
        }
        else
        {
            Cont = "";
        }
        return Cont;
    }
    //[2016/2/15][按分隔符拆分字符串]
    public static string[] SplitString(string Str, string Separator)
    {
        string tmpStr = Str;
        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        int i = 0;
        // Splits on every occurrence and keeps empty pieces, so there is always one more piece
        // than separators: "a id=b id=c" with "id=" gives "a ", "b ", "c".
        int n = tmpStr.IndexOf(Separator);
        while (n != -1)
        {
            ht.Add(i, tmpStr.Substring(0, n));
            tmpStr = tmpStr.Substring(n + Separator.Length, tmpStr.Length - n - Separator.Length);
            n = tmpStr.IndexOf(Separator);
            i++;
        }
        // The text after the last separator, or the whole string when none occurs.
        ht.Add(i, tmpStr);
        string[] result = new string[ht.Count];
        for (int m = 0; m < ht.Count; m++)
            result[m] = ht[m].ToString();
        return result;
    }
    //[2016/2/15][判断是否为http/https地址]
    private static bool IsWebUrl(string Str)
    {
        Uri uri;
        // Relative paths, and schemes such as ftp or file, return false, so those picture URLs are
        // never downloaded.
        return Uri.TryCreate(Str, UriKind.Absolute, out uri)
            && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
    }
    #endregion
    //[2016/2/15][商品采集]
    protected void LoadPro_Click(object sender, EventArgs e)
    {
        // DropDownList.Text returns the selected value, so this is the brand ID, or "" for the
        // placeholder.
        string pic2 = ppname.Text.ToString().Trim();
        string fromd = AjaxDateFrom.Text.ToString();
        string tod = AjaxDateTo.Text.ToString();
        if (sjid.SelectedValue.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请选中需要采集的商品类型", this.Page);
            return;
        }
        int sjid2 = Convert.ToInt32(sjid.SelectedValue);
        DataSet ds1 = new DataSet();
        // One cj_num row per category holds the base URL (cjurl), the replacement values cjto and
        // cjtime, and the date cjdate.
        ds1 = GetPublic.GetList("SELECT * FROM cj_num WHERE transID=" + sjid2 + "");
        
        // A missing cj_num row, an unreachable site or text without the expected markers all throw
        // here and end in the failure message.
        try
        {
            // Collection goes ahead only while cjdate is later than the current time; otherwise
            // the message shows the stored date.
            if (Convert.ToDateTime(ds1.Tables[0].Rows[0]["cjdate"]) <= DateTime.Now)
            {
                Alert.AlertRedirect("请在" + ds1.Tables[0].Rows[0]["cjdate"].ToString() + "之后再进行采集", this.Page);
            }
            else
            {
            string url = ds1.Tables[0].Rows[0]["cjurl"].ToString() + ".php?act=lists&page=1&classid=" + pic2 + "&from=" + fromd + "&to=" + tod + "";
            Down = new WebClient();
            // Encoding.Default is the server's ANSI code page, not UTF-8.
            StreamReader DownCon = new StreamReader(Down.OpenRead(url), System.Text.Encoding.Default);
            string Html = DownCon.ReadToEnd();
            DownCon.Close();
            // The page count is read from page 1 between "MaxP:" and ",\"Findex\":1". Page 1 is
            // fetched again inside the loop, and a count of 0 skips the loop, so 0 products are
            // reported.
            for (int maxPage = Convert.ToInt32(GetString(Html, "MaxP:", ",\"Findex\":1")), c = 1; c <= maxPage; c++)
            {
                string url1 = ds1.Tables[0].Rows[0]["cjurl"].ToString() + ".php?act=lists&page=" + c + "&classid=" + pic2 + "&from=" + fromd + "&to=" + tod + "";
                Load = new WebClient();
                StreamReader DownCon1 = new StreamReader(Load.OpenRead(url1), System.Text.Encoding.Default);
                string Html1 = DownCon1.ReadToEnd();
                DownCon1.Close();
                string[] strs = SplitString(Html1, "id=");
                // Each piece is the text before an "id=" marker; the last piece, after the final
                // marker, is never read.
                for (int i = 0; i <= strs.Length - 2; i++)
                {
                    string id = GetString(strs[i].ToString(), "\"itemid\":", ",");
                    if (id == "")
                    {
                        // An item without itemid gets "-" plus its index, so item 3 gets "-3" and
                        // is stored with wid -3.
                        id = "-" + i + "";
                    }
                    string url2 = GetString(strs[i].ToString(), "\"detailurl\":", ",\"good_id\":");
                    string gisnum = GetString(strs[i].ToString(), "\"store_available\":", ",\"store_num\":");
                    string stock = GetString(strs[i].ToString(), "\"store_num\":", ",\"brand_name\":\"");
                    if (stock == "")
                    {
                        stock = "0";
                    }
                    string pdate = GetString(strs[i].ToString(), "A1\":\"", "\"price\":");
                    string down = GetString(strs[i].ToString(), "price\":", ",\"model_curprice\":");
                    string upload = GetString(strs[i].ToString(), "\"v_pict_url\":\"_", "_.jpg\"");
                    string tang = GetString(strs[i].ToString(), ",\"id\":", "\"store_available\":");
                    if (tang == "")
                    {
                        tang = "0";
                    }
                    string zzu = GetString(strs[i].ToString(), "attr\":\\u5143\\u6c14\\u4f53,\"value\":\"", "\\/\\u5143");
                    string daxiao = GetString(strs[i].ToString(), "attr\":\\u4efd\\u91cf,\"value\":\"", "\\/");
                    // The verbatim string is the six literal characters of the escape, which are
                    // replaced with the category's cjto value; the same is done to the large
                    // picture, and to the content using cjtime.
                    url2 = url2.Replace(@"\u0031", ds1.Tables[0].Rows[0]["cjto"].ToString() + "");
                    string weight = GetString(strs[i].ToString(), "attr\":\\u91cd\\u91cf,\"value\":\"", "\\/");
                    upload = upload.Replace(@"\u0031", ds1.Tables[0].Rows[0]["cjto"].ToString() + "");
                    string utime = GetString(strs[i].ToString(), "attr\":\\u4fdd\\u8d28\\u671f,\"value\":\"", "\\/");
                    down = down.Replace(@"\u0031", ds1.Tables[0].Rows[0]["cjtime"].ToString() + "");
                    string UseWay = GetString(strs[i].ToString(), "attr\":\\u4f7f\\u7528\\u65b9\\u5f0f,\"value\":\"", "\\/\\u4f7f\\u7528");
                    string brand = GetString(strs[i].ToString(), "\"brand_name\":\"", "\",\"");
                    string classid = GetString(strs[i].ToString(), "\"classid\":", ",\"");
                    if (classid == "")
                    {
                        classid = "0";
                    }
                    string typeid = GetString(strs[i].ToString(), "\"typeid\":", ",\"");
                    if (typeid == "")
                    {
                        typeid = "0";
                    }
                    string myprice = GetString(strs[i].ToString(), "\"model_curprice\":", ",\"");
                    if (myprice == "")
                    {
                        myprice = "0";
                    }
                    string detail = GetString(strs[i].ToString(), "\"description\":\"", "\",\"");
                    string zhongliang = GetString(strs[i].ToString(), "\"weight\":", ",\"");
                    if (zhongliang == "")
                    {
                        zhongliang = "0";
                    }
                    //图片
                    DateTime addday = System.DateTime.Now;
                    string year = addday.Year.ToString();
                    string month = addday.Month.ToString();
                    string day = addday.Day.ToString();
                    string hour = addday.Hour.ToString();
                    string mine = addday.Minute.ToString();
                    string sec = addday.Second.ToString();
                    int wid = Convert.ToInt32(id);
                    // Parts are not zero-padded: 2016-2-5 9:07:03 with wid 42 gives "2016259734" +
                    // "2" → "20162597342".
                    string newpictemp = "" + year + "" + month + "" + day + "" + hour + "" + mine + "" + sec + "" + wid + "";
                    string dpath = Server.MapPath("/upload/product/");
                    string filepath = dpath + "" + newpictemp + "";
                    WebClient cl = new WebClient();
                    // Only http or https URLs are downloaded, into the "_s.jpg" file.
                    if (url2.ToString() != "" && url2.ToString() != "null" && url2.ToString() != "undefined" && IsWebUrl(url2))
                    {
                        cl.DownloadFile(url2, filepath + "_s.jpg");
                    }
                    // The stored path points to the local file even when nothing was downloaded.
                    url2 = "/upload/product/" + newpictemp + "_s.jpg";
                    if (upload.ToString() != "" && upload.ToString() != "null" && upload.ToString() != "undefined" && IsWebUrl(upload))
                    {
                        cl.DownloadFile(upload, filepath + "_l.jpg");
                    }
                    upload = "/upload/product/" + newpictemp + "_l.jpg";
                    DataSet ds = new DataSet();
                    // Products already stored with the same wid for this category are skipped, so
                    // running again does not duplicate them.
                    ds = GetPublic.GetList("SELECT * FROM product WHERE wid=" + Convert.ToInt32(id) + " AND sj_id=" + sjid2 + "");
                    if (!(ds.Tables[0].Rows.Count > 0))
                    {
                        // Scraped values go into fields whose names differ from them, for example
                        // weight into scategory, zzu into name and tang into price2.
                        productMod = new LanleTec.product();
                        productMod.scategory = weight;
                        productMod.ssorts = pdate;
                        productMod.category = "";
                        productMod.sorts = "";
                        productMod.name = zzu;
                        productMod.mark = brand;
                        productMod.grade = daxiao;
                        productMod.introduce = utime;
                        productMod.size = UseWay;
                        productMod.color = gisnum;
                        productMod.detail = detail;
                        productMod.categoryid =0;
                        productMod.sortsid = 0;
                        productMod.scategoryid = Convert.ToInt32(classid);
                        productMod.ssortsid = Convert.ToInt32(typeid);
                        productMod.zhongliang = Convert.ToSingle(zhongliang);
                        productMod.price2 = Convert.ToSingle(tang);
                        // Convert.ToInt32 on a decimal rounds half to even: "19.5" becomes 20,
                        // "18.5" becomes 18.
                        productMod.myprice = Convert.ToInt32(Convert.ToDecimal(myprice));
                        productMod.stock = Convert.ToInt32(stock);
                        productMod.photo = upload;
                        productMod.pic = url2;
                        productMod.content = down;
                        productMod.sjid = sjid2;
                        productMod.indextj = 0;
                        productMod.iscx = 0;
                        productMod.istj = 0;
                        productMod.recommend = 0;
                        productMod.isfb = 1;
                        DataSet ds2 = new DataSet();
                        // Rows 0 to 7 and 11 in paixu order are read, so ziduan needs at least
                        // twelve rows or the row lookup throws.
                        ds2 = userzd.GetList("", "SELECT * FROM ziduan ORDER BY paixu ASC");
                        productMod.prename = ds2.Tables[0].Rows[0]["bianhao"].ToString();
                        productMod.company = ds2.Tables[0].Rows[1]["bianhao"].ToString();
                        productMod.other = ds2.Tables[0].Rows[7]["bianhao"].ToString();
                        productMod.intro = ds2.Tables[0].Rows[2]["bianhao"].ToString();
                        productMod.prosize = ds2.Tables[0].Rows[3]["bianhao"].ToString();
                        productMod.procolor = ds2.Tables[0].Rows[4]["bianhao"].ToString();
                        productMod.price = ds2.Tables[0].Rows[5]["bianhao"].ToString();
                        productMod.prestock = ds2.Tables[0].Rows[6]["bianhao"].ToString();
                        productMod.description = ds2.Tables[0].Rows[11]["bianhao"].ToString();
                        productMod.adddate = DateTime.Now;
                        productMod.addlink = "";
                        productMod.amount = 0;
                        productMod.discount = 0;
                        productMod.graph = "";
                        productMod.graph2 = "";
                        productMod.link = "";
                        productMod.makein = "";
                        productMod.predate = "";
                        productMod.pretype = "";
                        productMod.price1 = 0;
                        productMod.productdate = "";
                        productMod.rank = 0;
                        productMod.ranknum = 0;
                        // New products start with this fixed remarks text and recommendation flags
                        // at 0, while isfb is set to 1.
                        productMod.remarks = "未通过";
                        productMod.score = 0;
                        productMod.sj_id = 0;
                        productMod.solded = 0;
                        productMod.type = "";
                        productMod.viewnum = 0;
                        productMod.vipprice = 0;
                        productMod.wid = Convert.ToInt32(id);
                        productMod.zhu_id = 0;
                        productService.Add(productMod);
                        Count++;
                    }
                }
            }
            // Count covers only newly inserted products, not the items that were skipped.
            Alert.AlertMsg("采集成功 共采集"+Count+"件商品", "ReadPro.aspx");
        }
        }
        catch (Exception Ex) when (!(Ex is System.Threading.ThreadAbortException))
        {
            // Any other exception, including a parse failure or a missing ziduan row, shows this
            // same message, and earlier insertions are kept.
            Alert.AlertMsg("采集失败 网站无法连接", "");
        }
    }
}
