/*
 * Lets a logged-in admin list, add, edit and delete online service entries: records are read
 * through the PririVel.online business object into the Online DataList and written back as
 * LanleTec.online models. Page_Load checks the login and binds only on the first request. Each
 * add, edit or delete handler saves first, then calls OnlineBind to refresh the list before
 * showing the result message.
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

/**********************************
 * 系统基础设置在线客服
 * *******************************/
public partial class Admin_SystemSet_Online_Service : System.Web.UI.Page
{
    LanleTec.online models;
    PririVel.online Online_bll = new PririVel.online();
    PririVel.GetPublic GetPublic_bll = new PririVel.GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!GetPublic_bll.VerifyLogin())
        {
            Alert.AlertMsg("未登录或已超时","/Admin/Login.aspx");
            return;
        }
        // Binding only on the first request keeps posted-back text box values intact until the
        // command handlers read them.
        if (!IsPostBack)
        {
            OnlineBind();
        }
    }

    /// <summary>
    /// 绑定数据
    /// </summary>
    public void OnlineBind()
    {
        DataSet ds = new DataSet();
        ds = Online_bll.GetList("");
        Online.DataSource = ds.Tables[0].DefaultView;
        // Setting DataKeyField to id is what lets the update and delete handlers read a row's id
        // from DataKeys by item index.
        Online.DataKeyField = "id";
        Online.DataBind();
    }




    protected void Online_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView drv = (DataRowView)e.Item.DataItem;
            DropDownList Typess = (DropDownList)e.Item.FindControl("Otypes");
            // Puts the row's stored type at index 0, so with no other selection the dropdown shows
            // the current value; if the markup already lists that value, it appears twice.
            Typess.Items.Insert(0, new ListItem(Convert.ToString(drv["type"]), Convert.ToString(drv["type"])));
        }
    }

    protected void Online_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(Online.DataKeys[e.Item.ItemIndex]);
        TextBox title = (TextBox)e.Item.FindControl("title");
        DropDownList Typess = (DropDownList)e.Item.FindControl("Otypes");
        TextBox lname = (TextBox)e.Item.FindControl("lname");
        TextBox ord = (TextBox)e.Item.FindControl("ord");
        models = new LanleTec.online();
        models.id = id;
        models.lnum = lname.Text.ToString().Trim();
        // Order text that is empty or not an integer makes Convert.ToInt32 throw before Update
        // runs.
        models.ord = Convert.ToInt32(ord.Text);
        models.title = title.Text;
        models.type=Typess.SelectedValue;
        Online_bll.Update(models);
        OnlineBind();
        Alert.AlertRedirect("系统处理成功", this.Page);
        
    }

    protected void Online_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(Online.DataKeys[e.Item.ItemIndex]);
        Online_bll.Delete(id);
        OnlineBind();
        Alert.AlertRedirect("系统处理成功", this.Page);
    }

    /// <summary>
    /// 提交信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Add_Click(object sender, EventArgs e)
    {
        //添加数据
        models = new LanleTec.online();
        models.lnum = lnum.Text.ToString().Trim();
        models.ord = Convert.ToInt32(ord.Text);
        models.title = title.Text;
        models.type = Otype.SelectedValue;
        Online_bll.Add(models);
        OnlineBind();
        Alert.AlertRedirect("系统处理成功", this.Page);
    }



}
