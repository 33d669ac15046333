/*
 * Admin page that lists delivery records in a DataList and lets the user edit, delete or add them,
 * with four buttons that open related pages. After the login check, the first load runs
 * DeliveryBind and then BindClass. DeliveryBind fills the shared field ds with express rows, which
 * BindClass and Delivery_ItemDataBound both read, so it must run first. Each row's drop-downs are
 * filled while the list binds. The update, delete and add handlers each write through bll, rebind
 * both lists and then show a message with Alert.AlertRedirect.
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
public partial class Admin_SystemSet_Delivery : System.Web.UI.Page
{
    PririVel.delivery bll = new PririVel.delivery();
    LanleTec.delivery deliveryModel;
    PririVel.exepress exbll = new PririVel.exepress();
    GetPublic bll1 = new GetPublic();
    /// <summary>
    /// Holds no table until DeliveryBind fills it, so BindClass or an item bind run before that
    /// would find no Tables[0].
    /// </summary>
    DataSet ds = new DataSet();
    /// <summary>
    /// Overwritten for every row in Delivery_ItemDataBound, so it only ever holds the last bound
    /// row's shipping options.
    /// </summary>
    DataSet ds1 = new DataSet();
    protected void Page_Load(object sender, System.EventArgs e)
    {
        if (!bll1.VerifyLogin())
        {
            Alert.AlertMsg("请先登录系统！", "/Admin/Login.aspx");
        }
        else
        {
            // Binding only on the first request keeps the posted drop-down selections, which the
            // command handlers read through SelectedValue.
            if (!IsPostBack)
            {
                DeliveryBind();
                BindClass();
            }
        }

    }

    /// <summary>
    /// 绑定列表
    /// </summary>
    public void DeliveryBind()
    {
        ds = exbll.GetListByCache("", "", "exid");
        DataSet list = new DataSet();
        list = bll.GetList("", " classid, sortsid");
        Delivery.DataSource = list.Tables[0].DefaultView;
        // Delivery_UpdateCommand and Delivery_DeleteCommand read deliveryid back through
        // DataKeys[e.Item.ItemIndex].
        Delivery.DataKeyField = "deliveryid";
        Delivery.DataBind();
    }

    /// <summary>
    /// 绑定类别
    /// </summary>
    public void BindClass()
    {
        // The three top-level lists feed Add_Click, whose SelectedValue for each becomes classid,
        // sortsid and categoryid of the new record.
        classid.DataTextField = "subject";
        classid.DataValueField = "deliveryid";
        classid.DataSource = ds.Tables[0].DefaultView;
        classid.DataBind();
        DataSet c = new DataSet();
        c = bll1.GetList("select * from [selectcart]");
        sortsid.DataTextField = "selectclass";
        sortsid.DataValueField = "cartid";
        sortsid.DataSource = c.Tables[0].DefaultView;
        sortsid.DataBind();
        DataSet p = new DataSet();
        p = bll1.GetList("select * from [selectpayment]");
        categoryid.DataTextField = "selectclass";
        categoryid.DataValueField = "paymentid";
        categoryid.DataSource = p.Tables[0].DefaultView;
        categoryid.DataBind();
    }
    protected void Delivery_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items carry no DataRowView, so only data rows get their
        // lists filled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            try
            {
                DataRowView view = (DataRowView)e.Item.DataItem;
                DropDownList select_exid = (DropDownList)e.Item.FindControl("select_exid");
                select_exid.DataTextField = "subject";
                // Option values come from methord and are matched against the row's exid below.
                // Delivery_UpdateCommand saves the chosen value as classid.
                select_exid.DataValueField = "methord";
                select_exid.DataSource = ds.Tables[0].DefaultView;
                select_exid.DataBind();
                // A row whose exid has no matching methord shows the first express company, and
                // its payment and shipping lists are still filled.
                select_exid.SelectedIndex = select_exid.Items.IndexOf(select_exid.Items.FindByValue(view["exid"].ToString()));

                DropDownList select_paytype = (DropDownList)e.Item.FindControl("select_paytype");
                // A single item is inserted at index 0. Its text is the payment name looked up for
                // the row's categoryid, and its value is that categoryid, so an update writes the
                // same categoryid back.
                select_paytype.Items.Insert(0, new ListItem(bll1.GetMemberByCache("select selectclass from [selectpayment] where paymentid=" + view["categoryid"], "selectclass", "selectclass", "selectclass" + view["categoryid"].ToString()), Convert.ToString(view["categoryid"])));
                DropDownList select_sendtype = (DropDownList)e.Item.FindControl("select_sendtype");
                // The bound rows are only selectcart rows whose cartid equals the row's sortsid,
                // so the list normally offers just the current shipping type.
                ds1 = bll1.GetListByCache("select selectclass from [selectcart]" + view["sortsid"], "select * from [selectcart] where cartid=" + view["sortsid"].ToString());
                select_sendtype.DataTextField = "selectclass";
                select_sendtype.DataValueField = "cartid";
                select_sendtype.DataSource = ds1.Tables[0].DefaultView;
                select_sendtype.DataBind();
            }
            catch (Exception ex)
            {
                // A failure while filling one row leaves the lists filled so far for that row, and
                // binding goes on with the next row.
                ex.Message.ToString();
            }
        }
    }

    /// <summary>
    /// 列表修改
    /// </summary>
    protected void Delivery_UpdateCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(Delivery.DataKeys[e.Item.ItemIndex]);
        DropDownList Select_exid = (DropDownList)e.Item.FindControl("select_exid");
        DropDownList select_sendtype = (DropDownList)e.Item.FindControl("select_sendtype");
        DropDownList select_paytype = (DropDownList)e.Item.FindControl("select_paytype");
        TextBox orderID = (TextBox)e.Item.FindControl("orderID");
        TextBox TextBox1 = (TextBox)e.Item.FindControl("TextBox1");
        TextBox TextBox2 = (TextBox)e.Item.FindControl("TextBox2");
        TextBox textBox3 = (TextBox)e.Item.FindControl("TextBox3");

        deliveryModel = new LanleTec.delivery();
        deliveryModel.deliveryid = id;
        // Convert.ToInt16 throws on an empty or non-numeric value and on values above 32767. The
        // same holds for the other Int16 fields.
        deliveryModel.classid = Convert.ToInt16(Select_exid.SelectedValue);
        deliveryModel.categoryid = Convert.ToInt16(select_paytype.SelectedValue);
        deliveryModel.sortsid = Convert.ToInt16(select_sendtype.SelectedValue);
        deliveryModel.deliveryidorder = Convert.ToInt32(orderID.Text);
        // Convert.ToSingle parses with the current culture, and empty text throws a
        // FormatException.
        deliveryModel.price1 = Convert.ToSingle(TextBox1.Text);
        deliveryModel.price2 = Convert.ToSingle(TextBox2.Text);
        deliveryModel.shoushuliang = Convert.ToSingle(textBox3.Text);

        // These four fields are set to the same fixed values on every update and add, whatever the
        // stored row held.
        deliveryModel.methord = 0;
        deliveryModel.subject = "";
        deliveryModel.fee = 0;
        deliveryModel.bank = "";
        bll.Update(deliveryModel);
        DeliveryBind();
        BindClass();
        // The rebind above runs before the redirect message is sent.
        Alert.AlertRedirect("修改系统配送和支付成功！", this.Page);

    }
    protected void Delivery_DeleteCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(Delivery.DataKeys[e.Item.ItemIndex]);
        // The record is removed by its deliveryid key, not by its position in the list.
        bll.Delete(id);
        DeliveryBind();
        BindClass();
        Alert.AlertRedirect("删除配送、支付信息成功！", this.Page);
    }
    protected void Add_Click(object sender, System.EventArgs e)
    {
        deliveryModel = new LanleTec.delivery();
        deliveryModel.classid = Convert.ToInt16(classid.SelectedValue);
        deliveryModel.categoryid = Convert.ToInt16(categoryid.SelectedValue);
        deliveryModel.sortsid = Convert.ToInt16(sortsid.SelectedValue);
        deliveryModel.deliveryidorder = Convert.ToInt32(deliveryidorder.Text);
        deliveryModel.price1 = Convert.ToSingle(price1.Text);
        deliveryModel.price2 = Convert.ToSingle(price2.Text);
        deliveryModel.shoushuliang = Convert.ToSingle(shoushuliang.Text);

        deliveryModel.methord = 0;
        deliveryModel.subject = "";
        deliveryModel.fee = 0;
        deliveryModel.bank = "";
        bll.Add(deliveryModel);
        DeliveryBind();
        BindClass();
        Alert.AlertRedirect("增加配送、支付信息成功！", this.Page);
    }

    /// <summary>
    /// These four buttons only navigate and change no data.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("SetDelivery.aspx");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("RegionList.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Response.Redirect("ExepressList.aspx");
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        Response.Redirect("CarriageList.aspx");
    }
}
