/*
 * Lets a logged-in administrator of rank 1 create a sub-administrator account. On first load the
 * page reads two XML menu files into DataTables and binds them to the Mea and ShortcutsRepeater
 * repeaters. As each Mea item binds, Mea_ItemDataBound reloads the main menu file to fill that
 * item's nested MenuChildRepeater with the entry's open children. ManageAdd_Click then validates
 * the form, hashes the password and passes a LanleTec.admin record with rank 0 to
 * PririVel.admin.Add, taking the menu and shortcut selections from two posted control values.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DallaVo.SqlHelper;
using SessionOprate;
using PririVel;
using Alerts;
using System.Xml;
using LanleTec;

    public partial class Admin_User_AddManage_User : System.Web.UI.Page
    {
        /// <summary>
        /// Supplies the login check that Page_Load runs at the start of every request.
        /// </summary>
        private GetPublic Get_P = new GetPublic();
        /// <summary>
        /// Persists the account built in ManageAdd_Click.
        /// </summary>
        private PririVel.admin AdminB = new PririVel.admin();
        /// <summary>
        /// Filled only inside ManageAdd_Click and null until a click arrives.
        /// </summary>
        LanleTec.admin Einfo = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Get_P.VerifyLogin() == false)//十分过期
            {
                Alert.AlertMsg("您尚未登录或者已经过期！", "/Admin/Login.aspx");
            }
            else
            {
                // Only rank 1 may manage other administrators, and ManageAdd_Click stores new
                // accounts with rank 0, so the accounts created here are themselves turned away by
                // this check.
                if (Convert.ToInt32(SessionOprate.SessionOprate.Manage.rank) != 1)
                {
                    Alert.AlertMsg("只有高级管理员才能管理其它管理员", "/Index.aspx");     
                }
                else
                {
                    // Menus are built only on the first request, not on postbacks such as the add
                    // button's click.
                    if (!IsPostBack)
                    {
                        MeauBind();                   
                        ShortcutsRepeaterBind();
                    }
                }
            }//结束
        }
        //绑定功能菜单
        public void MeauBind()
        {
            // Builds an in-memory table whose ID column numbers rows 1, 2, 3 and so on, because
            // rows are added with a null ID.
            DataTable dt_em = new DataTable("em");
            dt_em.Columns.Add("ID");
            dt_em.Columns[0].AutoIncrement = true;//设置id自动增长
            dt_em.Columns[0].AutoIncrementSeed = 1;
            dt_em.Columns[0].AutoIncrementStep = 1;
            dt_em.Columns.Add("Name");
            dt_em.Columns.Add("Page");
            dt_em.Columns.Add("Rank");
            dt_em.Columns.Add("Class");
            dt_em.Columns.Add("Son");
            //开始循环
            XmlDocument XmlDoc = new XmlDocument();
            try
            {
                XmlDoc.Load(Server.MapPath("/XML/main_Menu.xml"));

                //首先判断是否开启了
                XmlElement rootNode = XmlDoc.DocumentElement;
                // The file contributes rows only when the root carries both isOpen="1" and
                // isShow="1"; otherwise the repeater is still bound, but to an empty table.
                if (rootNode.GetAttribute("isOpen") == "1")
                {
                    if (rootNode.GetAttribute("isShow") == "1")
                    {
                        XmlNodeList nodes1 = XmlDoc.DocumentElement.SelectNodes("/Menu/dt");



                        foreach (XmlElement node1 in nodes1)
                        {

                            string name = node1.GetAttribute("name");
                            string isOpen = node1.GetAttribute("isOpen");
                            string page = node1.GetAttribute("page");
                            // son collects the entry's own name followed by each child's name,
                            // each ending in "@@#", so an entry "A" with children "B" and "C"
                            // yields "A@@#B@@#C@@#".
                            string className = node1.GetAttribute("class"), son = name + "@@#";

                            //依次查找其子节点
                            foreach (XmlElement child in node1.ChildNodes)
                            {
                                // The foreach casts every child node to XmlElement, so a comment
                                // or text node under a dt entry throws; the catch below then ends
                                // the scan, and the rows added so far are bound.
                                son += child.GetAttribute("name") + "@@#";
                            }
                            // Entries whose isOpen is anything other than "1" are left out,
                            // including a missing attribute, which GetAttribute returns as an
                            // empty string.
                            if (isOpen == "1")
                            {
                                dt_em.Rows.Add(new object[] { null, name, isOpen, page, className, son });
                            }


                        }
                    }
                }

            }
            catch (Exception e1)
            {//示例异常处理

                // A missing or malformed file lands here; the error text goes to the console and
                // binding still proceeds with whatever rows were collected.
                Console.Out.Write(e1.Message);
            }

            Mea.DataSource = dt_em;
            Mea.DataBind();
        }

        //绑定快捷菜单
        public void ShortcutsRepeaterBind()
        {
            // Same construction as MeauBind, but applied to Shortcuts_Menu.xml and bound to
            // ShortcutsRepeater; the same root switches, son format and exception behaviour apply.
            DataTable dt_em = new DataTable("em");
            dt_em.Columns.Add("ID");
            dt_em.Columns[0].AutoIncrement = true;//设置id自动增长
            dt_em.Columns[0].AutoIncrementSeed = 1;
            dt_em.Columns[0].AutoIncrementStep = 1;
            dt_em.Columns.Add("Name");
            dt_em.Columns.Add("Page");
            dt_em.Columns.Add("Rank");
            dt_em.Columns.Add("Class");
            dt_em.Columns.Add("Son");
            //开始循环
            XmlDocument XmlDoc = new XmlDocument();
            try
            {
                XmlDoc.Load(Server.MapPath("/XML/Shortcuts_Menu.xml"));

                //首先判断是否开启了
                XmlElement rootNode = XmlDoc.DocumentElement;
                if (rootNode.GetAttribute("isOpen") == "1")
                {
                    if (rootNode.GetAttribute("isShow") == "1")
                    {
                        XmlNodeList nodes1 = XmlDoc.DocumentElement.SelectNodes("/Menu/dt");



                        foreach (XmlElement node1 in nodes1)
                        {

                            string name = node1.GetAttribute("name");
                            string isOpen = node1.GetAttribute("isOpen");
                            string page = node1.GetAttribute("page");
                            string className = node1.GetAttribute("class"), son = name + "@@#";

                            //依次查找其子节点
                            foreach (XmlElement child in node1.ChildNodes)
                            {
                                son += child.GetAttribute("name") + "@@#";
                            }
                            if (isOpen == "1")
                            {
                                dt_em.Rows.Add(new object[] { null, name, isOpen, page, className, son });
                            }


                        }
                    }
                }

            }
            catch (Exception e1)
            {//示例异常处理

                Console.Out.Write(e1.Message);
            }

            ShortcutsRepeater.DataSource = dt_em;
            ShortcutsRepeater.DataBind();
        }

        //递归绑定菜单权限
        protected void Mea_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // Header, footer and separator items carry no data row, so only data items get a child
            // menu.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataRowView dr = (DataRowView)e.Item.DataItem;
                Repeater MenuChildRepeater = (Repeater)e.Item.FindControl("MenuChildRepeater");

                // Each data item reloads main_Menu.xml from disk instead of reusing MeauBind's
                // document, so a menu of n entries reads the file n+1 times on first load.
                DataTable dt_em = new DataTable("em");
                dt_em.Columns.Add("ID");
                dt_em.Columns[0].AutoIncrement = true;//设置id自动增长
                dt_em.Columns[0].AutoIncrementSeed = 1;
                dt_em.Columns[0].AutoIncrementStep = 1;
                dt_em.Columns.Add("Name");
                dt_em.Columns.Add("Page");
                dt_em.Columns.Add("Rank");
                dt_em.Columns.Add("Son");
                //开始循环
                XmlDocument XmlDoc = new XmlDocument();
                try
                {
                    XmlDoc.Load(Server.MapPath("/XML/main_Menu.xml"));

                    //判断这个问题是否开启
                    XmlElement rootNode = XmlDoc.DocumentElement;

                    // Looks up the dt element directly under the root whose name attribute equals
                    // this row's Name; with no match, the child repeater is bound to an empty
                    // table. The root isOpen and isShow switches are not consulted here.
                    if (rootNode.SelectSingleNode("dt[@name='" + dr["Name"] + "']") != null)
                    {
                        XmlNode nScoreNode = rootNode.SelectSingleNode("dt[@name='" + dr["Name"] + "']");

                        // Unlike MeauBind, this reads each child's own rank attribute and filters
                        // children individually by their isOpen value.
                        foreach (XmlElement child in nScoreNode.ChildNodes)
                        {
                            //依次查找其子节点
                            string name = child.GetAttribute("name");
                            string isOpen = child.GetAttribute("isOpen");
                            string page = child.GetAttribute("page");
                            string rank = child.GetAttribute("rank");
                            //是否开启

                            if (isOpen == "1")
                            {


                                dt_em.Rows.Add(new object[] { null, name, isOpen, page, rank });
                            }

                        }//子节点循环结束

                    }
                }
                catch (Exception e1)
                {//示例异常处理

                    Console.Out.Write(e1.Message);
                }

                // The nested repeater is bound per parent item whether or not the lookup matched,
                // so it renders with zero or more rows.
                MenuChildRepeater.DataSource = dt_em;
                MenuChildRepeater.DataBind();
            }//Repeater1.items 数据项的循环结束

        }

        //添加子管理员
        protected void ManageAdd_Click(object sender, EventArgs e)
        {
        //判断账户密码
        if (ManageU.Text.ToString().Trim() == "")
        {
            // Checks run in the order account, password, recovery question, answer. The first
            // empty field shows a message and stops the handler, and whitespace-only input counts
            // as empty because of Trim.
            Alert.AlertRedirect("请输入账户！", this.Page);
            return;
        }
        else if(Pwd.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入密码！", this.Page);
            return;
        }
            else if (ProBlem.SelectedValue.ToString().Trim() == "")
            {
                Alert.AlertRedirect("请选择找回密码问题！", this.Page);
                return;
            }
            else if (Answer.Text.ToString().Trim() == "")
            {
                Alert.AlertRedirect("请输入找回密码的答案！", this.Page);
                return;
            }

        // A fresh record is built per click from the trimmed form values.
        Einfo = new LanleTec.admin();
        Einfo.admins = ManageU.Text.ToString().Trim();
        // Stored as the MD5 hex digest of the trimmed password, so leading or trailing spaces
        // typed in the password are not part of it.
        Einfo.password = FormsAuthentication.HashPasswordForStoringInConfigFile(Pwd.Text.ToString().Trim(), "MD5");
        // Rank 0 marks a sub-administrator, while Page_Load admits only rank 1.
        Einfo.rank = 0;
        // The untrimmed Value strings of these two controls are saved as the account's menu and
        // shortcut settings.
        Einfo.menu = ManageUser_ctl00_MangeMenu.Value.ToString();
        Einfo.Shortcuts = ManageUser_ctl00_ShortMenu.Value.ToString();
        Einfo.Problem = ProBlem.SelectedValue.ToString().Trim();
        Einfo.Answer = Answer.Text.ToString().Trim();

        AdminB.Add(Einfo);
        // The success message is shown once Add returns.
        Alert.AlertRedirect("添加子管理员成功！", this.Page);

        }//添加子管理员（超级管理员）
    }
