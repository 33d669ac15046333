/*
 * Builds the admin page's left-hand menu from an XML file resolved with Server.MapPath. Page_Load
 * takes a class id from the query string and checks the login. For class 1 it fills the LNK
 * repeater from the session's shortcut list. For any other class it fills LNKList with the
 * top-level entries of that class, and LNKList_ItemDataBound fills each item's nested child
 * repeater. Every bind puts rows in a DataTable whose first column auto-numbers from 1. Entries
 * are kept only when their show attribute equals a string-table entry, and the menu lists also
 * require the entry's name to appear in the admin's permission string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Xml;
using PririVel;
using SessionOprate;
using EncodedText;

public class Admin_Left : System.Web.UI.Page
{
    protected Repeater LNKList;
    protected HtmlGenericControl workleft;
    protected HtmlGenericControl menulist;
    protected Repeater LNK;
    protected HtmlGenericControl menuindex;
    protected HtmlForm form1;

    PririVel.GetPublic GetPublic = new PririVel.GetPublic();
    public int ClassID;
    protected void Page_Load(object sender, EventArgs e)
    {
        // A missing parameter converts to 0, which then becomes 1. A non-numeric value throws
        // FormatException before the login check.
        ClassID= Convert.ToInt32(Request.QueryString[StringTable.Get(105320)]);
        if (ClassID == 0)
        {
            ClassID = 1;
        }
        // On the first request a failed login redirects, appending the raw URL. Otherwise the id
        // decides which repeater is bound and which attribute values the menuindex and menulist
        // elements get.
        if (!IsPostBack)
        {
            
            if (!GetPublic.VerifyLogin())
            {
                Response.Redirect(StringTable.Get(105338) + Request.RawUrl.Trim());
            }
            else
            {
                if(ClassID==1)
                {
                    LNKBind(ClassID);
                    this.menuindex.Attributes.Add(StringTable.Get(105372), StringTable.Get(105386));
                    this.menulist.Attributes.Add(StringTable.Get(105420), StringTable.Get(105434));
                }
                else
                {
                    MenuListBind(ClassID);
                    this.menuindex.Attributes.Add(StringTable.Get(105466), StringTable.Get(105480));
                    this.menulist.Attributes.Add(StringTable.Get(105512), StringTable.Get(105526));
                }
            }
        }
        else
        {
            // On postback nothing is rebound; a failed login shows an alert carrying the raw URL
            // instead of redirecting.
            if (!GetPublic.VerifyLogin())
            {
                Alert.AlertMsg(StringTable.Get(105560), StringTable.Get(105570) + Request.RawUrl.Trim());
            }
        }
        
    }

    public void MenuListBind(int LNK_ID)
    {
        // The permission string is a string-table prefix followed by the GetMember result. That
        // call's first argument embeds the current admin id from Manage.admins. The substring
        // tests below search this string for menu names.
        string AdminPopedom = StringTable.Get(105622) + GetPublic.GetMember(StringTable.Get(105628) + SessionOprate.SessionOprate.Manage.admins.ToString() + StringTable.Get(105652), StringTable.Get(105658), StringTable.Get(105670));

        // The first column auto-increments from 1, so passing null for it in Rows.Add numbers the
        // kept rows 1, 2, 3 in the order they were added.
        DataTable dt = new DataTable(StringTable.Get(105604));
        dt.Columns.Add(StringTable.Get(105688));
        dt.Columns[0].AutoIncrement = true;
        dt.Columns[0].AutoIncrementSeed = 1;
        dt.Columns[0].AutoIncrementStep = 1;
        dt.Columns.Add(StringTable.Get(105696));
        dt.Columns.Add(StringTable.Get(105710));
        dt.Columns.Add(StringTable.Get(105728));
        dt.Columns.Add(StringTable.Get(105746));
        dt.Columns.Add(StringTable.Get(105764));
        dt.Columns.Add(StringTable.Get(105776));
        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
        try
        {
            xmlDoc.Load(Server.MapPath(StringTable.Get(105796)));
            XmlElement xe = xmlDoc.DocumentElement;
            // If no node matches this id, the table stays empty and LNKList is still bound with no
            // rows.
            if (xe.SelectSingleNode(StringTable.Get(105826) + LNK_ID + StringTable.Get(105850)) != null)
            {
                XmlNode xn = xe.SelectSingleNode(StringTable.Get(105856) + LNK_ID + StringTable.Get(105880));
                // i counts every child, shown or not. class_id gets the first value only for the
                // first XML child: if that child is hidden or not permitted, every kept row gets
                // the second value.
                int i = 1;
                // Each child node is cast to XmlElement. A comment or text node throws, which
                // skips the remaining children, and the rows added so far are still bound.
                foreach (XmlElement xe1 in xn.ChildNodes)
                {
                    string name = xe1.GetAttribute(StringTable.Get(105886));
                    string show = xe1.GetAttribute(StringTable.Get(105894));
                    string urlone = xe1.GetAttribute(StringTable.Get(105906));
                    string urltwo = xe1.GetAttribute(StringTable.Get(105918));
                    string class_id = "";
                    if (i == 1)
                    {
                        class_id = StringTable.Get(105930);
                    }
                    else
                    {
                        class_id = StringTable.Get(105980);
                    }
                    if (show == StringTable.Get(106028))
                    {
                        // The name counts as permitted if it appears with the delimiter entries on
                        // both sides, only after it, or only before it.
                        if (AdminPopedom.IndexOf(StringTable.Get(106040) + name + StringTable.Get(106046)) >= 0 || AdminPopedom.IndexOf(name + StringTable.Get(106052)) >= 0 || AdminPopedom.IndexOf(StringTable.Get(106058) + name) >= 0)
                        {
                            // Columns are: the auto id, name, show, both URLs, the class id and
                            // the first/other marker.
                            dt.Rows.Add(null, name, show, urlone, urltwo, LNK_ID, class_id);
                        }

                    }
                    i++;
                }
            }

        }
        catch (Exception eMsg)
        {
            // Load or parse errors are only written to the console, so the page renders a partial
            // or empty menu.
            System.Console.Out.Write(eMsg.Message);
        }
        this.LNKList.DataSource = dt;
        this.LNKList.DataBind();
    }

    /// <summary>
    /// Header, footer and separator items are skipped because they carry no DataItem. For each data
    /// item, the parent row's column values pick the XML node whose children fill the nested
    /// repeater.
    /// </summary>
    protected void LNKList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView dr = (DataRowView)e.Item.DataItem;
            // The permission string is fetched again for every bound item, so GetMember runs once
            // per parent row.
            string AdminPopedom = StringTable.Get(106064) + GetPublic.GetMember(StringTable.Get(106070) + SessionOprate.SessionOprate.Manage.admins.ToString() + StringTable.Get(106094), StringTable.Get(106100), StringTable.Get(106112));
            // The item template must contain a Repeater with this id, or the binding at the end
            // fails outside the try.
            Repeater LNKChildList = (Repeater)e.Item.FindControl(StringTable.Get(106130));
            DataTable dt = new DataTable(StringTable.Get(106146));
            dt.Columns.Add(StringTable.Get(106164));
            dt.Columns[0].AutoIncrement = true;
            dt.Columns[0].AutoIncrementSeed = 1;
            dt.Columns[0].AutoIncrementStep = 1;
            dt.Columns.Add(StringTable.Get(106172));
            dt.Columns.Add(StringTable.Get(106184));
            dt.Columns.Add(StringTable.Get(106200));
            dt.Columns.Add(StringTable.Get(106216));
            dt.Columns.Add(StringTable.Get(106232));
            dt.Columns.Add(StringTable.Get(106242));
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            try
            {
                xmlDoc.Load(Server.MapPath(StringTable.Get(106260)));
                XmlElement xe = xmlDoc.DocumentElement;
                if (xe.SelectSingleNode(StringTable.Get(106290) + dr[StringTable.Get(106324)].ToString() + StringTable.Get(106338)) != null)
                {
                    XmlNode xn = xe.SelectSingleNode(StringTable.Get(106344) + dr[StringTable.Get(106378)].ToString() + StringTable.Get(106392));
                    foreach (XmlElement xe1 in xn.ChildNodes)
                    {
                        string name = xe1.GetAttribute(StringTable.Get(106398));
                        string show = xe1.GetAttribute(StringTable.Get(106406));
                        string urlone = xe1.GetAttribute(StringTable.Get(106418));
                        string urltwo = xe1.GetAttribute(StringTable.Get(106430));
                        if (show == StringTable.Get(106442))
                        {
                            if (AdminPopedom.IndexOf(StringTable.Get(106454) + name + StringTable.Get(106460)) >= 0 || AdminPopedom.IndexOf(name + StringTable.Get(106466)) >= 0 || AdminPopedom.IndexOf(StringTable.Get(106472) + name) >= 0)
                            {
                                // Two values from the parent row are copied into the last two
                                // columns, so child rows carry their parent's data.
                                dt.Rows.Add(null, name, show, urlone, urltwo, dr[StringTable.Get(106478)].ToString(), dr[StringTable.Get(106490)].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception eMsg)
            {
                System.Console.Out.Write(eMsg.Message);
            }
            LNKChildList.DataSource = dt;
            LNKChildList.DataBind();
        }
    }

    /// <summary>
    /// Shortcut names come from the session as a comma-separated string. Each name selects matching
    /// XML nodes, and no permission check is applied here.
    /// </summary>
    public void LNKBind(int LNK_ID)
    {

        string QuickLink = SessionOprate.SessionOprate.Manage.Shortcuts;

        string[] LNKArray = new string[1];
        LNKArray = QuickLink.Split(',');

        DataTable dt = new DataTable(StringTable.Get(106508));
        dt.Columns.Add(StringTable.Get(106526));
        dt.Columns[0].AutoIncrement = true;
        dt.Columns[0].AutoIncrementSeed = 1;
        dt.Columns[0].AutoIncrementStep = 1;
        dt.Columns.Add(StringTable.Get(106534));
        dt.Columns.Add(StringTable.Get(106550));
        dt.Columns.Add(StringTable.Get(106570));
        dt.Columns.Add(StringTable.Get(106590));
        dt.Columns.Add(StringTable.Get(106610));
        dt.Columns.Add(StringTable.Get(106624));
        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
        try
        {
            xmlDoc.Load(Server.MapPath(StringTable.Get(106634)));
            XmlElement xe = xmlDoc.DocumentElement;
            // i starts at 2 and rises once per shortcut, matched or not. Shortcuts "a,b,c" get 2,
            // 3 and 4, even if b has no node.
            int i = 2;
            for(int j=0;j<LNKArray.Length;j++)
            {
                if (xe.SelectSingleNode(StringTable.Get(106664) + LNKArray[j].ToString() + StringTable.Get(106708)) != null)
                {
                    // SelectNodes can match several elements, and each one that passes the show
                    // test becomes a row.
                    XmlNodeList xn = xe.SelectNodes(StringTable.Get(106714)+ LNKArray[j].ToString() + StringTable.Get(106758));
                    foreach (XmlElement xe1 in xn)
                    {
                        string name = xe1.GetAttribute(StringTable.Get(106764));
                        string show = xe1.GetAttribute(StringTable.Get(106772));
                        string urlone = xe1.GetAttribute(StringTable.Get(106784));
                        string urltwo = xe1.GetAttribute(StringTable.Get(106796));
                        if (show == StringTable.Get(106808))
                        {
                            // The last column takes LNK_ID, which is 1 when called from Page_Load.
                            dt.Rows.Add(null, name, show, urlone, urltwo, i, LNK_ID);
                        }

                    }
                }
                i++;

            }
        }
        catch (Exception eMsg)
        {
            System.Console.Out.Write(eMsg.Message);
        }
        this.LNK.DataSource = dt;
        this.LNK.DataBind();
    }
}
