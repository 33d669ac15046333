/*
 * Edits the single payment settings row (id 1) and the rows of the paydelivery table. The settings
 * row is read with pay_bll.GetList into text boxes, four checkboxes and an on/off radio pair, and
 * Save_Click writes a whole LanleTec.pay model back with id 1. Fields the page does not show are
 * set to empty strings in that model. The paydelivery rows are shown in the Delivery DataList and
 * changed with SQL strings sent through GetPublic_bll.Execute, with text values passed through
 * SqlText. Each handler saves first, then rebinds both parts.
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

public partial class Admin_SystemSet_Pay_Set : System.Web.UI.Page
{

    PririVel.pay pay_bll = new PririVel.pay();
    LanleTec.pay models;
    PririVel.GetPublic GetPublic_bll = new PririVel.GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!GetPublic_bll.VerifyLogin())
        {
            Alert.AlertMsg("未登录或已超时","/Admin/Login.aspx");
            return;
        }
        // Binding only on first load keeps the values the admin typed until Save_Click reads them.
        if (!IsPostBack)
        {
            PaySetBind();  //绑定支付设置
            PayEmentBind();  //绑定支付方式
        }
    }

    /// <summary>
    /// 绑定支付设置
    /// </summary>
    public void PaySetBind()
    {
        try
        {
            DataSet ds = new DataSet();
            // Only row 0 of the id=1 result is read; if no row matches, indexing throws and the
            // catch below leaves the remaining controls unset.
            ds = pay_bll.GetList("id=1");
            westid.Text = ds.Tables[0].Rows[0]["westid"].ToString();
            westback.Text = ds.Tables[0].Rows[0]["westback"].ToString();
            chinaid.Text = ds.Tables[0].Rows[0]["chinaid"].ToString();
            chinakey.Text = ds.Tables[0].Rows[0]["chinakey"].ToString();
            chinaback.Text = ds.Tables[0].Rows[0]["chinaback"].ToString();
            TenPayKey.Text = ds.Tables[0].Rows[0]["TenPayKey"].ToString();//财付通
            alipay_partner.Text = ds.Tables[0].Rows[0]["alipay_partner"].ToString();
            alipay_key.Text = ds.Tables[0].Rows[0]["alipay_key"].ToString();
            seller_email.Text = ds.Tables[0].Rows[0]["seller_email"].ToString();

            // pays holds four comma-separated flags in Pay1..Pay4 order, e.g. "1,0,1,0" checks
            // Pay1 and Pay3; fewer than four parts throws IndexOutOfRangeException after the
            // earlier boxes are already set.
            string[] pays = ds.Tables[0].Rows[0]["pays"].ToString().Split(',');
            if (pays[0].ToString() == "1")
            {
                Pay1.Checked = true;
            }
            if (pays[1].ToString() == "1")
            {
                Pay2.Checked = true;
            }
            if (pays[2].ToString() == "1")
            {
                Pay3.Checked = true;
            }
            if (pays[3].ToString() == "1")
            {
                Pay4.Checked = true;
            }

            // Any value other than 1, including an empty one, selects openpayNo.
            if (ds.Tables[0].Rows[0]["openpay"].ToString().Trim() == "1")
            {
                openpayYes.Checked = true;
            }
            else
            {
                openpayNo.Checked = true;
            }

        }
        catch (Exception ex)
        {
            // The exception is only read, not reported, so the page renders with whatever fields
            // were filled before it.
            ex.Message.ToString();
        }
    }

    /// <summary>
    /// 绑定支付方式
    /// </summary>
    public void PayEmentBind()
    {
        DataSet ds = new DataSet();
        ds = GetPublic_bll.GetList("paydelivery");
        Delivery.DataSource = ds.Tables[0].DefaultView;
        // DataKeyField id supplies the row ids that Delivery_UpdateCommand and
        // Delivery_DeleteCommand look up by item index.
        Delivery.DataKeyField = "id";
        Delivery.DataBind();

    }


    protected void Save_Click(object sender, EventArgs e)
    {
        // Builds the pays string in the same order PaySetBind splits it: Pay1 checked and the rest
        // unchecked gives "1,0,0,0"; the last flag has no trailing comma.
        string pay;
        if (Pay1.Checked)
        {
            pay = "1" + ",";
        }
        else
        {
            pay = "0" + ",";
        }
        if (Pay2.Checked)
        {
            pay = pay + "1" + ",";
        }
        else
        {
            pay = pay + "0" + ",";
        }
        if (Pay3.Checked)
        {
            pay = pay + "1" + ",";
        }
        else
        {
            pay = pay + "0" + ",";
        }
        if (Pay4.Checked)
        {
            pay = pay + "1";
        }
        else
        {
            pay = pay + "0";
        }

        models = new LanleTec.pay();
        // Fields with no control on this page are set to empty strings in the model passed to
        // Update.
        models.bank1 = "";
        models.bank2 = "";
        models.bank3 = "";
        models.bank4 = "";
        models.bank5 = "";
        models.bank6 = "";
        models.bank7 = "";
        models.bank8 = "";
        models.bank9 = "";
        models.bank10 = "";
        models.billback = "";
        models.billid = "";
        models.billkey = "";
        models.chinaback = chinaback.Text.ToString().Trim();
        models.chinaid = chinaid.Text.ToString().Trim();
        models.chinakey = chinakey.Text.ToString().Trim();
        models.epayid = "";
        models.epaykey = "";
        models.epaypwd = "";
        // Only openpayNo yields 0, so if neither radio is checked the setting is saved as 1.
        if (openpayNo.Checked)
        {
            models.openpay = 0;
        }
        else
        {
            models.openpay = 1; 
        }
        models.otherback = "";
        models.otherid = "";
        models.otherkey = "";
        models.paypalback = "";
        models.paypalid = "";

        models.pays = pay;
        models.securityCode = "";
        models.sellerEmail = "";

        models.alipay_partner = alipay_partner.Text.ToString().Trim();
        models.alipay_key = alipay_key.Text.ToString().Trim();
        models.seller_email = seller_email.Text.ToString().Trim();
        models.westback = westback.Text.ToString().Trim();
        models.westid = westid.Text.ToString().Trim();
        // id 1 matches the row PaySetBind reads, so saving and loading work on the same single
        // row.
        models.id = 1;

        //财付通
        models.TenPayKey = TenPayKey.Text.ToString().Trim();

        //更新数据
        pay_bll.Update(models);
        //绑定参数
        PaySetBind();
        //绑定支付方式
        PayEmentBind();
        Alert.AlertRedirect("系统处理成功", this.Page);
    }
    /// <summary>
    /// 添加支付方式
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Add_Click(object sender, EventArgs e)
    {
        string subject1 = subject.Text.ToString().Trim();
        string bank1 = bank.Value.ToString().Trim();
        // orders is inserted unquoted as a number; text that is not an integer throws here and
        // nothing is inserted.
        int orders = Convert.ToInt32(deliveryidorder.Text);
        GetPublic_bll.Execute("insert into paydelivery(subject,bank,orders) values('" + SqlText(subject1) + "','" + SqlText(bank1) + "'," + orders + ")");
        //绑定参数
        PaySetBind();
        //绑定支付方式
        PayEmentBind();
        Alert.AlertRedirect("系统处理成功", this.Page);
    }

    /// <summary>
    /// 明细更新
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    protected void Delivery_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(Delivery.DataKeys[e.Item.ItemIndex]);
        TextBox Subject = (TextBox)e.Item.FindControl("Subject");
        TextBox Bank = (TextBox)e.Item.FindControl("Bank");
        TextBox orders = (TextBox)e.Item.FindControl("deliveryorder");
        int orderValue;
        // Unlike Add_Click, bad order text does not throw: TryParse leaves orderValue at 0 and
        // that is saved.
        int.TryParse(orders.Text.ToString().Trim(), out orderValue);
        GetPublic_bll.Execute("update paydelivery set subject='" + SqlText(Subject.Text.ToString().Trim()) + "',bank='" + SqlText(Bank.Text.ToString().Trim()) + "',orders=" + orderValue + " where id=" + id);
        //绑定参数
        PaySetBind();
        //绑定支付方式
        PayEmentBind();
        Alert.AlertRedirect("系统处理成功", this.Page);
    }

    /// <summary>
    /// 删除支付方式
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    protected void Delivery_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(Delivery.DataKeys[e.Item.ItemIndex]);
        // id comes from DataKeys converted to an int, so it is concatenated without quotes.
        GetPublic_bll.Execute("delete paydelivery where id=" + id);
        //绑定参数
        PaySetBind();
        //绑定支付方式
        PayEmentBind();
        Alert.AlertRedirect("系统处理成功", this.Page);
    }

    /// <summary>
    /// SQL字符串转义
    /// </summary>
    private static string SqlText(string value)
    {
        // Doubling each single quote keeps the value inside its quoted SQL literal, e.g. it's
        // becomes it''s; null becomes an empty string.
        return value == null ? "" : value.Replace("'", "''");
    }



}
