/*
 * Lists provinces in the Provice DataList ordered by categoryorder and lets an administrator add,
 * rename, reorder or delete them through the PririVel.provice object, after a login check on every
 * request. Each data handler writes through bll, calls ProviceBind to reload the list and then
 * shows a result message. The four buttons only redirect to sibling settings pages.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_SystemSet_Provice : System.Web.UI.Page
{
    PririVel.GetPublic Ver = new PririVel.GetPublic();
    PririVel.provice bll = new PririVel.provice();
    LanleTec.provice modl = new LanleTec.provice();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The early return skips binding, so a logged-out visitor gets only the alert and the
        // redirect to the login page.
        if (Ver.VerifyLogin() == false)
        {
            Alerts.Alert.AlertMsg("您已经退出登陆！请重新登录！", "/Admin/Login.aspx");
            return;
        }
        // Binding only on the first request lets postbacks keep the list, its DataKeys and the
        // edited TextBox values from view state; rebinding here would replace them before the
        // command handlers read them.
        if (!IsPostBack)
        {
            ProviceBind();
        }
    }

    /// <summary>
    /// 功能：绑定数据
    /// </summary>
    public void ProviceBind()
    {
        DataSet ds = new DataSet();
        ds = bll.GetList("", "categoryorder asc");
        Provice.DataSource = ds.Tables[0].DefaultView;
        // Setting DataKeyField to categoryid lets the update and delete handlers map
        // e.Item.ItemIndex back to that row's database id.
        Provice.DataKeyField = "categoryid";
        Provice.DataBind();
    }


    /// <summary>
    /// 功能：修改省份
    /// </summary>
    protected void Provice_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        modl = new LanleTec.provice();

        int id = Convert.ToInt32(Provice.DataKeys[e.Item.ItemIndex]);
        TextBox tb1 = (TextBox)e.Item.FindControl("category");
        TextBox tb2 = (TextBox)e.Item.FindControl("categoryorder");
        modl.categoryid = id;
        modl.category = tb1.Text.ToString();
        modl.first = 0;
        // Convert.ToInt16 throws on a blank or non-numeric order and on values outside
        // -32768..32767, so Update is not reached in those cases; the name text is stored
        // untrimmed.
        modl.categoryorder = Convert.ToInt16(tb2.Text.ToString());
        bll.Update(modl);
        ProviceBind();
        Alerts.Alert.AlertRedirect("修改成功！", this.Page);

    }

    /// <summary>
    /// 功能：删除省份
    /// </summary>
    protected void Provice_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(Provice.DataKeys[e.Item.ItemIndex]);
        bll.Delete(id);
        ProviceBind();
        Alerts.Alert.AlertRedirect("删除成功！", this.Page);
    }

    /// <summary>
    /// 功能：添加省份
    /// </summary>
    protected void Add_Click(object sender, EventArgs e)
    {
        modl = new LanleTec.provice();
        // Both fields are checked after trimming, but only the name is stored trimmed; the order
        // text is parsed as typed, so "5 " passes Convert.ToInt32 while "abc" throws.
        if (category.Text.ToString().Trim() == "")
        {
            Alerts.Alert.AlertRedirect("省份不能为空！", this.Page);
            return;
        }
        else
        {
            if (categoryorder.Text.ToString().Trim() == "")
            {
                Alerts.Alert.AlertRedirect("省份顺序不能为空！", this.Page);
                return;
            }
        }
        string categoryName = category.Text.ToString().Trim();
        int order = Convert.ToInt32(categoryorder.Text.ToString());
        modl.category = categoryName;
        modl.categoryorder = Convert.ToInt16(order);
        modl.first = 0;
        bll.Add(modl);
        ProviceBind();
        Alerts.Alert.AlertRedirect("添加成功！", this.Page);



    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("../SystemSet/CompanyDo.aspx");

    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("../SystemSet/Certification.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Response.Redirect("../SystemSet/plvalue.aspx");
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        Response.Redirect("../SystemSet/Provice.aspx");
    }
}
