/*
 * Builds the admin home page. After a login check it fills a menu tree and a shortcut list from
 * menu.xml next to the page, and shows figures obtained through GetPublic.GetMember. Page_Load
 * sets ClassID from the LinkID query value before anything else, so GetSelect can compare against
 * it during any later binding in the same request. MeauBind and LinkMarkBind each load menu.xml
 * separately into their own DataTable and bind it; any exception is written to the console, and
 * whatever rows were already built are still bound. Logout_Click ends the admin session held in
 * SessionOprate.Manage.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;
using LanleTec;
using SessionOprate;
using System.Xml;

public partial class Admin_Default : System.Web.UI.Page
{
    private GetPublic AdminCheck=new GetPublic();
    /// <summary>
    /// Current menu section, which defaults to 1 when LinkID is missing or zero.
    /// </summary>
    public  int ClassID;
    protected void Page_Load(object sender, EventArgs e)
    { 
        // Convert.ToInt32 returns 0 for a missing (null) query value, and the next check turns
        // that into 1; a non-numeric value throws a FormatException.
        ClassID=Convert.ToInt32(Request.QueryString["LinkID"]);
        if(ClassID==0)
        {
            ClassID=1;
        }
        if (!this.IsPostBack)
        {
            if (!AdminCheck.VerifyLogin())
            {
                // The current raw URL is passed as ReUrl so the login page can return here.
                Response.Redirect("Login.aspx?ReUrl=" + Request.RawUrl.Trim());
                return;
            }
            
            MeauBind();
            LinkMarkBind();
            UserCount.Text = GetUserCount();
            Deposits.Text = GetDeposit();
            OrderSumPaid.Text = GetOrderSumPaid();
            Manager.Text = SessionOprate.SessionOprate.Manage.admins.ToString();
        }
        else
        {   if (!AdminCheck.VerifyLogin())
            {

            // Postbacks check the login again because the session can expire between requests;
            // here the user gets an alert rather than a plain redirect.
            Alert.AlertMsg("对不起，您没有登陆或者登陆时间太长！", "Login.aspx?ReUrl=" + Request.RawUrl.Trim());
            return;
            }
         
        }
    }
    /// <summary>
    /// 链接快捷方式
    /// </summary>
    public void LinkMarkBind()
    {
        // Shortcuts is a comma-separated list of menu ids, and each id selects the menu element
        // whose label children become rows.
        string[] arydata = SessionOprate.SessionOprate.Manage.Shortcuts.Split(',');
        DataTable dt = new DataTable("shortCuts");
        dt.Columns.Add("id");
        dt.Columns[0].AutoIncrement = true;
        dt.Columns[0].AutoIncrementSeed = 1;
        dt.Columns[0].AutoIncrementStep = 1;
        dt.Columns.Add("title");
        dt.Columns.Add("url");
        dt.Columns.Add("target");
        dt.Columns.Add("searchword");
        dt.Columns.Add("classid");

        XmlDocument xd = new XmlDocument();
        // With no resolver set, external entities and DTDs referenced from menu.xml are not
        // fetched.
        xd.XmlResolver = null;
        try
        {
            xd.Load(Server.MapPath("menu.xml"));
            XmlElement domNode = xd.DocumentElement;
            // a numbers every label of every matched menu in order, starting at 2, and is written
            // to the classid column. With shortcuts "3,5", where menu 3 has two labels and menu 5
            // has one, the labels get 2, 3 and 4.
            int a = 2;
            for (int i = 0; i < arydata.Length; i++)
            {
                
                if (domNode.SelectSingleNode("menu[@id='" + arydata[i].ToString() + "']") != null)
                {
                    XmlNodeList xnList = domNode.SelectNodes("menu[@id='" + arydata[i].ToString() + "']/label");
                    foreach (XmlElement xn in xnList)
                    {
                        string href = xn.GetAttribute("url");
                        string title = xn.GetAttribute("title");
                        string target = xn.GetAttribute("target");
                        string searchword = xn.GetAttribute("searchword");
                        int fatherid = a;
                        // Only labels whose title attribute is the string "true" are added, but
                        // skipped labels still use up a number from a.
                        if (title == "true")
                        {
                            dt.Rows.Add(new object[]
                        {null,title,href,target,searchword,fatherid});
                        }
                        a++;

                    }
                }

            }
        }
        catch (Exception e)
        {
            Console.Out.Write(e.Message);
        }
        LNKMark.DataSource = dt;
        LNKMark.DataBind();
    }
    /// <summary>
    /// 生成目录树
    /// </summary>
    public void MeauBind()
    {
        DataTable dt=new DataTable("menu");
        dt.Columns.Add("id");
        dt.Columns[0].AutoIncrement = true;
        dt.Columns[0].AutoIncrementSeed = 1;
        dt.Columns[0].AutoIncrementStep = 1;
        dt.Columns.Add("website");
        dt.Columns.Add("module");
        dt.Columns.Add("title");
        dt.Columns.Add("nickname");
        dt.Columns.Add("radioclass");
        dt.Columns.Add("url");
        dt.Columns.Add("childCount");
        XmlDocument xd = new XmlDocument();
        xd.XmlResolver = null;
        try
        {
            xd.Load(Server.MapPath("menu.xml"));
            XmlElement domNode=xd.DocumentElement;
            // Rows are built only when the root element has website="sadmin" and module="tree";
            // otherwise an empty table is bound.
            if (domNode.GetAttribute("website") == "sadmin")
            {
                if (domNode.GetAttribute("module") == "tree")
                {
                    // ChildCount counts every child node of the root, including non-element nodes,
                    // and each row stores this same value.
                    int ChildCount = domNode.ChildNodes.Count;
                    foreach (XmlElement xn in domNode.ChildNodes)
                    {
                        string id = xn.GetAttribute("id");
                        string module = xn.GetAttribute("module");
                        string title = xn.GetAttribute("title");
                        string nickname = xn.GetAttribute("nickname");
                        string url = xn.GetAttribute("url");
                        // sLabel is the id followed by "\"><ul", then each child's radioclass
                        // attribute plus two spaces. For id 2 with children whose radioclass is a
                        // and b, it becomes 2"><ula  b  and fills the radioclass column.
                        string sLabel=id+"\"><ul";
                        foreach (XmlElement cxn in xn.ChildNodes)
                        {
                            sLabel = sLabel + cxn.GetAttribute("radioclass") + "  ";
                        }
                        // Only menus whose module attribute is "false" are listed. Values go in
                        // column order, so null fills the auto-increment id and the element's id
                        // lands in the website column.
                        if (module == "false")
                        {
                            dt.Rows.Add(new object[]
                        {null,id,module,title,nickname,sLabel,url,ChildCount});
                        }
                    }

                }

            }

            
        }
        catch (Exception e)
        {
            Console.Out.Write(e.Message);
        }
        Mea.DataSource = dt;
        Mea.DataBind();
    }
    /// <summary>
    /// Returns "current" only when Select is "true" and LinkID parses to ClassID. With no LinkID in
    /// the URL, GetSelect("true", "1") gives "current". A non-numeric LinkID makes Convert.ToInt32
    /// throw.
    /// </summary>
    public string GetSelect(string Select,string LinkID)
    {
        string returnStr="";
      if(Select=="true")
      {
          if(Convert.ToInt32(LinkID)==ClassID)
          {
              returnStr="current";
          }
      }
      else
      {
          returnStr="";
      } 
      return returnStr;
    }

    /// <summary>
    /// 显示用户数量
    /// </summary>
    /// <returns></returns>
    public string GetUserCount()
    {
        return AdminCheck.GetMember("", "count(*)", "[user]");
    }
    /// <summary>
    /// 显示预存款总金额
    /// </summary>
    /// <returns></returns>
    public string GetDeposit()
    {
        return AdminCheck.GetMember("", "sum(deposits)", "[deposit]");
    }

    /// <summary>
    /// 已成交订单数量
    /// </summary>
    /// <returns></returns>
    public string GetOrderSumPaid()
    {
        // Unlike the two calls above, the whole query goes in the first argument and the other two
        // are empty. The SQL sums goodscount only over gift rows of the single order id returned
        // by the top 1 subquery on paid orders.
        return AdminCheck.GetMember("SELECT sum(goodscount) FROM [gift] where giftorder=(select top 1 id from Giftorder where isPaid='true')", "", "");
    }
    protected void Logout_Click(object sender,EventArgs e)
    {
        // When no admin session object exists, the handler does nothing, including no redirect.
        if (SessionOprate.SessionOprate.Manage != null)
        {
            // Sending the login cookie again with empty values and a past expiry makes the browser
            // discard it.
            HttpCookie logCookie = new HttpCookie("QXmanCook");
            logCookie.Values["username"] = "";
            logCookie.Values["password"] = "";
            logCookie.Expires = DateTime.Now.AddDays(-1);
            Response.Cookies.Add(logCookie);
            SessionOprate.SessionOprate.Manage = null;
            Response.Redirect("Login.aspx");
        }
    }
}
