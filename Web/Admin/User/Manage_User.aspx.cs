/*
 * Administrator management page that lists admin accounts and lets a rank-1 admin edit or delete
 * them and set each one's menu and shortcut permissions. Page_Load checks the login and the
 * session rank, and binds the lists only on the first request. MeauBind and ShortcutsRepeaterBind
 * each read Menu.config and build the same table from its top-level FolderNode elements that have
 * Flag "1". Mea_ItemDataBound then reads the file again for each Mea row and fills that row's
 * nested HelpInfo repeater from the child nodes of the FolderNode with the same Key. Name and
 * password edits go through the admin business object, while menu and shortcut strings are written
 * by direct SQL updates taken from hidden fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_User_Manage_User : System.Web.UI.Page
{
    /// <summary>
    /// Business object for admin records; its GetList, Update and Delete calls do all the record
    /// work except the menu and shortcut updates.
    /// </summary>
    PririVel.admin admin_Bll = new PririVel.admin();

    PririVel.GetPublic Public_BLL = new PririVel.GetPublic();
    /// <summary>
    /// Built fresh inside ManageUser_UpdateCommand for each edit; no other method reads it.
    /// </summary>
    LanleTec.admin admin_Model;
    public int Numbers = 1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Public_BLL.VerifyLogin())
        {
            // Only an admin whose session rank is 1 gets past this check; any other rank gets a
            // permission message with the target "../".
            if (Convert.ToInt32(SessionOprate.SessionOprate.Manage.rank) == 1)
            {
                // Binding happens only on the first request, so on postbacks the DataList events
                // get their items and DataKeys back from view state instead of a fresh query.
                if (!IsPostBack)
                {
                    ManageUserBind();
                    MeauBind();
                    ShortcutsRepeaterBind();
                }
            }
            else
            {
                Alert.AlertMsg("您没有访问当前文件的权限", "../");
            }
        }
        else
        {
            Alert.AlertMsg("请重新登陆", "/Admin/Login.aspx");
        }
    }
    /// <summary>
    /// 重新绑定菜单以及权限
    /// </summary>
    public void MeauBind()
    {
        // The id column counts up from 1, so rows added with a null id are numbered 1, 2, 3 in the
        // order they are added.
        DataTable table = new DataTable("Navigation");
        table.Columns.Add("id");
        table.Columns[0].AutoIncrement = true;
        table.Columns[0].AutoIncrementSeed = 1;
        table.Columns[0].AutoIncrementStep = 1;
        table.Columns.Add("FolderName");
        table.Columns.Add("Key");
        table.Columns.Add("Permission");
        table.Columns.Add("Btn");
        table.Columns.Add("Chk");
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        // With no resolver set, loading the file fetches no external DTDs or entities.
        doc.XmlResolver = null;
        try
        {
            doc.Load(Server.MapPath("/Admin/Menu.config"));
            System.Xml.XmlElement elem = doc.DocumentElement;
            // Both root attributes must be exactly "True", because the string comparison is
            // case-sensitive. If either one differs, the table stays empty and Mea binds zero
            // rows.
            if (elem.GetAttribute("IsOn") == "True")
            {
                if (elem.GetAttribute("ShowFolderNode") == "True")
                {
                    System.Xml.XmlNodeList MeuList = doc.DocumentElement.SelectNodes("/Navigation/FolderNode");
                    foreach (System.Xml.XmlElement HelpNode in MeuList)
                    {
                        string TypeName = HelpNode.GetAttribute("TypeName");
                        string Flag = HelpNode.GetAttribute("Flag");
                        string key = HelpNode.GetAttribute("Key");
                        string Width = HelpNode.GetAttribute("Width");
                        // This builds a comma list of the folder and its children. For example,
                        // folder "A" with children "B" and "C" gives "A,B,C," with a trailing
                        // comma.
                        string PermissionName = TypeName + ",";
                        // Each child node is cast to XmlElement. A comment or text child throws
                        // here, and the catch below then keeps only the rows added before it.
                        foreach (System.Xml.XmlElement subNode in HelpNode.ChildNodes)
                        {
                            PermissionName = PermissionName + subNode.GetAttribute("TypeName") + ",";
                        }
                        if (Flag == "1")
                        {
                            // Values are placed by position: FolderName gets TypeName, Key gets
                            // key, Permission gets Flag (always "1" here), Btn gets Width and Chk
                            // gets the comma list.
                            table.Rows.Add(new object[6] { null, TypeName, key, Flag, Width, PermissionName });
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // A missing or malformed file is only written to console output, and the repeater is
            // still bound with whatever rows were built.
            Console.Out.Write(ex.Message);
        }
        //表示该数据源已经被使用，然后重新载入数据
        Mea.DataSource = table;
        // Binding raises Mea_ItemDataBound once per row, and that handler fills each row's nested
        // repeater.
        Mea.DataBind();
    }
    /// <summary>
    /// 快捷方式重新赋值
    /// </summary>
    public void ShortcutsRepeaterBind()
    {
        // This builds the same table from Menu.config in the same way as MeauBind, but binds it to
        // ShortcutsRepeater.
        DataTable table = new DataTable("Navigation");
        table.Columns.Add("id");
        table.Columns[0].AutoIncrement = true;
        table.Columns[0].AutoIncrementSeed = 1;
        table.Columns[0].AutoIncrementStep = 1;
        table.Columns.Add("FolderName");
        table.Columns.Add("Key");
        table.Columns.Add("Permission");
        table.Columns.Add("Btn");
        table.Columns.Add("Chk");
        System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
        doc.XmlResolver = null;
        try
        {
            doc.Load(Server.MapPath("/Admin/Menu.config"));
            System.Xml.XmlElement elem = doc.DocumentElement;
            if (elem.GetAttribute("IsOn") == "True")
            {
                if (elem.GetAttribute("ShowFolderNode") == "True")
                {
                    System.Xml.XmlNodeList MeuList = doc.DocumentElement.SelectNodes("/Navigation/FolderNode");
                    foreach (System.Xml.XmlElement HelpNode in MeuList)
                    {
                        string TypeName = HelpNode.GetAttribute("TypeName");
                        string Flag = HelpNode.GetAttribute("Flag");
                        string key = HelpNode.GetAttribute("Key");
                        string Width = HelpNode.GetAttribute("Width");
                        string PermissionName = TypeName + ",";
                        foreach (System.Xml.XmlElement subNode in HelpNode.ChildNodes)
                        {
                            PermissionName = PermissionName + subNode.GetAttribute("TypeName") + ",";
                        }
                        if (Flag == "1")
                        {
                            table.Rows.Add(new object[6] { null, TypeName, key, Flag, Width, PermissionName });
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Console.Out.Write(ex.Message);
        }
        //表示该数据源已经被使用，然后重新载入数据
        ShortcutsRepeater.DataSource = table;
        ShortcutsRepeater.DataBind();
    }
    /// <summary>
    /// 显示管理员
    /// </summary>
    public void ManageUserBind()
    {
        DataSet ds = new DataSet();
        // An empty filter string is passed, and the first table of the result becomes the list
        // source.
        ds = admin_Bll.GetList("");
        ManageUser.DataSource = ds.Tables[0].DefaultView;
        // Keying items on id lets the update and delete handlers recover the record id through
        // DataKeys[ItemIndex].
        ManageUser.DataKeyField = "id";
        ManageUser.DataBind();
    }

    /// <summary>
    /// 修改管理员
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    protected void ManageUser_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int Id = Convert.ToInt32(ManageUser.DataKeys[e.Item.ItemIndex]);
        TextBox txt_admins = (TextBox)e.Item.FindControl("txt_admins");
        // A blank name stops the edit here, and no update is sent.
        if (txt_admins.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("名字不能为空", this.Page);
        }
        else
        {
            TextBox txt_password = (TextBox)e.Item.FindControl("txt_password");
            HiddenField Shortcuts_r = (HiddenField)e.Item.FindControl("Shortcuts_r");
            HiddenField Menu = (HiddenField)e.Item.FindControl("Menu");
            
            admin_Model = new LanleTec.admin();
            admin_Model.id = Id;
            admin_Model.admins = txt_admins.Text.ToString().Trim();
            // A blank password field leaves an empty string in the model. What Update does with
            // that value is decided in the admin business class.
            if (txt_password.Text.ToString().Trim() == "")
            {
                admin_Model.password = "";
            }
            else
            {
                // A non-blank password is trimmed and stored as its MD5 hash string.
                admin_Model.password = FormsAuthentication.HashPasswordForStoringInConfigFile(txt_password.Text.ToString().Trim(), "MD5");
            }
            // The hidden fields inside the edited item carry that item's menu and shortcut
            // strings.
            admin_Model.menu = Menu.Value.ToString();
            admin_Model.Shortcuts = Shortcuts_r.Value.ToString();
            // The rank cannot be edited on this page, so it is reloaded from the stored row so
            // that Update writes it back unchanged. Rows[0] expects the row to still exist.
            admin_Model.rank = Convert.ToInt32(admin_Bll.GetList("id=" + Id).Tables[0].Rows[0]["rank"]);
            admin_Bll.Update(admin_Model);
            //如果修改的是自己的账号，退出账号
            if (SessionOprate.SessionOprate.Manage.admins.ToString() == txt_admins.Text.ToString())
            {
                // Clearing the session admin forces a fresh login after editing your own account.
                SessionOprate.SessionOprate.Manage = null;
                Alert.AlertParent("请重新登录", "/Admin/Login.aspx");
            }
            else
            {
                Alert.AlertRedirect("修改成功", this.Page);
            }
        }
    }
    /// <summary>
    /// 删除管理员
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    protected void ManageUser_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int Id = Convert.ToInt32(ManageUser.DataKeys[e.Item.ItemIndex]);
        admin_Bll.Delete(Id);
        // The list is rebound after the delete so the removed row no longer appears.
        ManageUserBind();
        Alert.AlertRedirect("删除成功", this.Page);
    }


    protected void Mea_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items have no data row, so they are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView row = (DataRowView)e.Item.DataItem;
            Repeater Helpinfo = (Repeater)e.Item.FindControl("HelpInfo");
            DataTable table = new DataTable("Navigation");
            table.Columns.Add("id");
            table.Columns[0].AutoIncrement = true;
            table.Columns[0].AutoIncrementSeed = 1;
            table.Columns[0].AutoIncrementStep = 1;
            table.Columns.Add("FolderName");
            table.Columns.Add("Key");
            table.Columns.Add("Permission");
            table.Columns.Add("Width");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(Server.MapPath("/Admin/Menu.config"));
                System.Xml.XmlElement elem = doc.DocumentElement;
                // The Key value is inserted without quotes. For Key 3 the expression becomes
                // FolderNode[@Key=3], which XPath compares as a number.
                if (elem.SelectSingleNode("FolderNode[@Key=" + row["Key"] + "]") != null)
                {
                    System.Xml.XmlNode MeuList = elem.SelectSingleNode("FolderNode[@Key=" + row["Key"] + "]");

                    // Only the matched folder's direct children become rows in this row's HelpInfo
                    // repeater.
                    foreach (System.Xml.XmlElement HelpNode in MeuList.ChildNodes)
                    {
                        string TypeName = HelpNode.GetAttribute("TypeName");
                        string Flag = HelpNode.GetAttribute("Flag");
                        string key = HelpNode.GetAttribute("Key");
                        string Width = HelpNode.GetAttribute("Width");
                        if (Flag == "1")
                        {
                            // Here the column order differs from MeauBind: the Key column receives
                            // Flag, Permission receives key, and Width receives Width.
                            table.Rows.Add(new object[5] { null, TypeName, Flag, key, Width });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Out.Write(ex.Message);
            }
            //表示该数据源已经被使用，然后重新载入数据
            Helpinfo.DataSource = table;
            Helpinfo.DataBind();
        }
    }
    /// <summary>
    /// 修改菜单权限
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void MenuSave_Click(object sender, EventArgs e)
    {
        // Admin_ID and Admin_Menu are hidden fields whose values are set on the client.
        string Id = Admin_ID.Value;
        string MenuKeys = Admin_Menu.Value;
        int AdminId;
        // If parsing fails, AdminId stays 0, so the update targets id=0.
        int.TryParse(Id, out AdminId);
        // Single quotes are doubled so that the menu string fits inside the SQL string literal.
        Public_BLL.Execute("update admin set menu='" + MenuKeys.Replace("'", "''") + "' where id=" + AdminId);
        Alert.AlertRedirect("修改成功", this.Page);
        // The lists are rebound so the page shows the stored menu values.
        ManageUserBind();
        MeauBind();
    }
    /// <summary>
    /// 修改快捷键权限
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ShortcutsSave_Click(object sender, EventArgs e)
    {
        string Id = Shortcuts_ID.Value;
        string MenuKeys = Shortcuts_Menu.Value;
        int AdminId;
        int.TryParse(Id, out AdminId);
        // This does the same as MenuSave_Click but writes the Shortcuts column, with quotes
        // doubled in the same way.
        Public_BLL.Execute("update admin set Shortcuts='" + MenuKeys.Replace("'", "''") + "' where id=" + AdminId);
        Alert.AlertRedirect("修改成功", this.Page);
        ManageUserBind();
        MeauBind();
        ShortcutsRepeaterBind();
    }
}
