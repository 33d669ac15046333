/*
 * Lets a logged-in administrator manage the cities under a province. On first load the province
 * dropdown is filled. Choosing a province stores its id in the categoryid hidden field and fills
 * the CityList DataList with that province's cities. The add, update and delete handlers call the
 * city business object, then rebind the province dropdown and show a message. Add and update take
 * the province id from that hidden field, so a province must be picked first. The four Button
 * handlers only redirect to sibling admin pages.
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
using Upload;
using Alerts;
using LanleTec;

public partial class Admin_SystemSet_City : System.Web.UI.Page
{
    PririVel.provice provice_bll = new PririVel.provice();
    PririVel.city city_bll = new PririVel.city();
    LanleTec.city model;
    GetPublic m = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        // A failed login check shows an alert that redirects to the login URL built from the
        // current address, and Response.End stops the page so no handler runs.
        if (!m.VerifyLogin())
        {
            Alert.AlertMsg("请重新登录", m.RedUrlLogin(Request.Url.ToString()));
            Response.End();
            return;
        }
        // Binding only on the first request lets postbacks keep the dropdown selection that
        // Provice_SelectedIndexChanged reads.
        if (!IsPostBack)
        {
            ProviceBind();

        }
    }
    /// <summary>
    /// 绑定省份
    /// </summary>
    public void ProviceBind()
    {
        DataSet ds2 = new DataSet();
        ds2 = provice_bll.GetList("", "sort desc");
        Provice.DataSource = ds2.Tables[0].DefaultView;
        Provice.DataTextField = "sort";
        Provice.DataValueField = "id";
        Provice.DataBind();
    }
    /// <summary>
    /// 绑定省份下的城市
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Provice_SelectedIndexChanged(object sender, EventArgs e)
    {
        Int32 pid = Convert.ToInt32(Provice.SelectedValue);
        categoryid.Value = Convert.ToString(pid);
        DataSet ds = new DataSet();
        // The numeric id is appended to the filter, so province 5 gives " categoryid=5", listed by
        // sort and then by id, both descending.
        ds = city_bll.GetList(" categoryid=" + pid, "sort desc,id desc");
        CityList.DataSource = ds.Tables[0].DefaultView;
        CityList.DataKeyField = "id";
        CityList.DataBind();
    }
    /// <summary>
    /// 修改城市
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    protected void City_UpdateCommand(object source, DataListCommandEventArgs  e)
    {
        model = new LanleTec.city();
        Int32 ID = Convert.ToInt32(CityList.DataKeys[e.Item.ItemIndex]);
        TextBox txtsort = (TextBox)e.Item.FindControl("sort");
        TextBox sortsrder = (TextBox)e.Item.FindControl("sortsorder");
        HiddenField hid = (HiddenField)e.Item.FindControl("PID");

        // categoryid is the hidden field written when a province is selected; if it is empty,
        // Convert.ToInt32 throws.
        model.categoryid = Convert.ToInt32(categoryid.Value);
        model.sorts = txtsort.Text.ToString();
        model.first = "true";
        // Convert.ToInt16 throws on text that is not a whole number or lies outside -32768..32767.
        model.sortsorder = Convert.ToInt16(sortsrder.Text.ToString());
        model.sortsid = ID;
        city_bll.Update(model);
        ProviceBind();
        Alert.AlertMsg("修改成功", "");
    }
    /// <summary>
    /// 删除城市
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    protected void CityList_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        Int32 sortsid = Convert.ToInt32(CityList.DataKeys[e.Item.ItemIndex]);
        city_bll.Delete(sortsid);
        ProviceBind();
        Alert.AlertMsg("删除成功", "");
    }

    /// <summary>
    /// 增加城市
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Update_Click(object sender, EventArgs e)
    {
        // The checks run in order and the first blank field stops the add; trimming makes
        // whitespace-only input count as blank, though the city name is saved untrimmed below.
        if (sort.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("城市名称不能为空！", this.Page);
            return;
        }
        if (sortsorder.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("序号不能为空！", this.Page);
            return;
        }
        if (categoryid.Value.ToString().Trim() == "")
        {
            Alert.AlertRedirect("省份ID不能为空！", this.Page);
            return;
        }
        string sortName = sort.Text.ToString();
        // Order text above 32767, such as 40000, passes this conversion but overflows at the Int16
        // conversion below.
        Int32 code = Convert.ToInt32(sortsorder.Text.ToString());
        Int32 PID = Convert.ToInt32(categoryid.Value);
        model = new LanleTec.city();
        model.sorts = sortName;
        model.sortsorder = Convert.ToInt16(code);
        model.categoryid = PID;
        model.first = "true";
        city_bll.Add(model);
        ProviceBind();
        Alert.AlertMsg("增加成功", "");
    }

    #region 跳转
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("SystemSet.aspx");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("City.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Response.Redirect("Hormad.aspx");
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        Response.Redirect("System_nav.aspx");
    }
    #endregion
}
