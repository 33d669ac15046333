/*
 * Builds the admin dashboard and handles its suggestion form. On the first request it fills four
 * labels with counts fetched through bll, then checks the admin login; an unverified visitor is
 * sent to the login page with the current URL as the forward parameter. Button1_Click checks the
 * typed code against Session["ValidationCode"], posts the suggestion, client IP and a four-digit
 * number as a form body to a configured address, and shows the reply in an alert.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net;
using System.IO;
using System.Text;
using System.Net.NetworkInformation;
public partial class Admin_Content : System.Web.UI.Page
{
    /// <summary>
    /// One helper per page request serves the login check and all four count queries.
    /// </summary>
    PririVel.GetPublic bll = new PririVel.GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            PendingOrder.Text = GetPendingOrder();//待处理订单统计
            NewUserCount.Text = GetNewUserCount();//会员总数
            CommentsNumber.Text = GetComments();//评论数量
            NewWordsCount.Text = GetNewWordsCount();//最新留言
            //验证是否登陆
            if (!bll.VerifyLogin())
            {
                Response.Redirect("/Admin/Login.aspx?forward=" + Request.RawUrl.Trim());//跳转链接
                return;
            }
        }else
        {
            //验证是否登陆
            if (!bll.VerifyLogin())
            {
                // On a postback an alert carrying the login URL is used instead of a plain
                // redirect.
                Alert.AlertMsg("请重新登录！", "/Admin/Login.aspx?forward=" + Request.RawUrl.Trim());//跳转链接
                return;
            }
        }
    }
    /// <summary>
    /// 待处理订单
    /// </summary>
    public string GetPendingOrder()
    {
        return bll.GetMember("会员状态<>2 and 订单状态=0", "count(*)", "订单");
    }
    /// <summary>
    /// 会员总数
    /// </summary>
    public string GetNewUserCount()
    {
        // Because of the left join, count(*) counts joined rows: a member with three orders adds
        // 3, a member with none adds 1.
        return bll.GetMember("", "count(*)", "会员 as h left join 订单 as d on h.会员ID=d.会员ID");
    }
    /// <summary>
    /// 评论数量
    /// </summary>
    public string GetComments()
    {
        return bll.GetMember("状态='通过'", "count(*)", "评论");
    }
    /// <summary>
    /// 最新留言
    /// </summary>
    public string GetNewWordsCount()
    {
        return bll.GetMember("", "count(*)", "留言");
    }
    /// <summary>
    /// 项目建议
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Both sides are lower-cased, so "aB3x" matches "AB3X"; the session code is not removed
        // here.
        if (Code.Text.ToString().ToLower().Equals(Session["ValidationCode"].ToString().ToLower()))//比对验证码，大小写不明感
        {
            string ip = Request.ServerVariables["Remote_Addr"].ToString();
            Random rd = new Random(Environment.TickCount);//指定种子
            // The upper bound of Next is exclusive, so the number lies from 1000 to 9998.
            int num = rd.Next(1000, 9999);//定义随机数范围  
            string number = num.ToString();//转换为string类型
            string baseUrl = System.Configuration.ConfigurationManager.AppSettings["SuggestUrl"] ?? "http://suggest.example/Ajax/SendKJ.aspx";//web服务器地址
            string postData=string.Empty;
            postData = "memo="+ this.Suggestions.Value.ToString() + "&ip=" + ip + "&code=" + number;//提交的数据
            ///POST提交
            WebClient wc = new WebClient();
   wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded;charset=utf-8");//设置HTTP头
   WebRequest wr = WebRequest.Create(baseUrl);
   wr.Method = "POST";
   wr.ContentType = "application/x-www-form-urlencoded";
   StringBuilder builder = new StringBuilder();
   // Splits the body at each '?', '=' or '&', URL-encodes the text between them in GB2312 and
   // copies each separator unchanged; "memo=a b&ip=1" becomes "memo=a+b&ip=1". These three
   // characters are also copied unencoded when they appear inside the suggestion text.
   char[] reserved = { '?', '=', '&' };
   byte[] data = null;
   if (postData != null)
   {
       int i = 0, j;
       while (i < postData.Length)
       {
           j = postData.IndexOfAny(reserved, i);
           if (j == -1)
           {
               builder.Append(HttpUtility.UrlEncode(postData.Substring(i, postData.Length - i), Encoding.GetEncoding("gb2312")));
               break;
           }
           builder.Append(HttpUtility.UrlEncode(postData.Substring(i, j - i), Encoding.GetEncoding("gb2312")));
           builder.Append(postData.Substring(j, 1));
           i = j + 1;
       }
       // The encoded string holds only ASCII characters, so the default encoding yields one byte
       // per character, and ContentLength is set from that count before the body is written.
       data = Encoding.Default.GetBytes(builder.ToString());
       wr.ContentLength = data.Length;
       Stream newStream = wr.GetRequestStream();
       newStream.Write(data, 0, data.Length);
       newStream.Close();
   }
   else
       wr.ContentLength = 0;
   // The reply is read whole as UTF-8 and shown unchanged in the alert.
   WebResponse wrp = wr.GetResponse();
   Stream stream = wrp.GetResponseStream();
   Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
   StreamReader reader = new StreamReader(stream, encode);
   string content = reader.ReadToEnd();
   Alert.AlertMsg(content);
        }
        else
        {
            Alert.AlertMsg("验证码错误！");
        }
    }
}
