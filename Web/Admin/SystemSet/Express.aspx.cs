/*
 * Admin page for the list of exepress records. After a login check it loads every row, ordered by
 * helporder, into the Express DataList, keyed by classid. The DataList's update and delete
 * commands and the Add button each write one change through exepressBll, rebind the list and then
 * show a result alert. The four other buttons only redirect to sibling pages.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LanleTec;
using PririVel;

public class Admin_SystemSet_Express : System.Web.UI.Page
{
    /// <summary>
    /// Data-access object used here for GetList, Update, Delete and Add on exepress rows.
    /// </summary>
    PririVel.exepress exepressBll = new PririVel.exepress();
    LanleTec.exepress exepressModel;
    PririVel.GetPublic myPublic = new PririVel.GetPublic();
    protected HtmlHead Head1;
    protected Button Button1;
    protected Button Button2;
    protected Button Button3;
    protected Button Button4;
    protected DataList Express;
    protected TextBox classs;
    protected TextBox helporder;
    protected Button Add;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A visitor who fails the login check gets an alert and is sent to the login page. The
        // list is bound only on the first GET, so postbacks keep the DataList's posted state for
        // the command handlers.
        if (!myPublic.VerifyLogin())
        {
            Alerts.Alert.AlertMsg("您还没登录,请重新登录!", "/Admin/Login.aspx");
        }
        else if (!IsPostBack)
        {
            ExpressBind();
        }
    }

    public void ExpressBind()
    {
        DataSet ds = new DataSet();
        // The empty first argument passes no filter, and the second argument sorts the rows by
        // helporder.
        ds = exepressBll.GetList("", " ORDER BY helporder");
        this.Express.DataSource = ds.Tables[0].DefaultView;
        // Keying on classid lets the command handlers turn e.Item.ItemIndex into a record id
        // through DataKeys.
        this.Express.DataKeyField = "classid";
        this.Express.DataBind();
    }

    protected void Express_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        exepressModel = new LanleTec.exepress();
        int classid = Convert.ToInt32(this.Express.DataKeys[e.Item.ItemIndex]);

        // These look up the row template's own boxes, "classss" and "helporders", not the
        // page-level classs and helporder fields.
        TextBox classs = (TextBox)e.Item.FindControl("classss");
        TextBox helporder = ((TextBox)e.Item.FindControl("helporders"));

        exepressModel.classid = classid;
        exepressModel.classs = classs.Text.ToString().Trim();
        // Text that is not a number throws FormatException here, before Update runs, so nothing is
        // saved.
        exepressModel.helporder = Convert.ToInt32(helporder.Text.ToString());
        exepressBll.Update(exepressModel);
        ExpressBind();
        Alerts.Alert.AlertRedirect("快递修改成功", this.Page);
    }
    protected void Express_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int classid = Convert.ToInt32(this.Express.DataKeys[e.Item.ItemIndex]);
        exepressBll.Delete(classid);
        ExpressBind();
        Alerts.Alert.AlertRedirect("快递删除成功", this.Page);
    }

    protected void Add_Click(object sender, EventArgs e)
    {
        exepressModel = new LanleTec.exepress();
        exepressModel.classs = classs.Text.ToString().Trim();
        // The same conversion rule applies here: Add runs only if the order text parses as an int.
        exepressModel.helporder = Convert.ToInt32(helporder.Text.ToString());
        exepressBll.Add(exepressModel);
        ExpressBind();
        Alerts.Alert.AlertRedirect("快递添加成功", this.Page);
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("InExpress.aspx");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("OutExpress.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Response.Redirect("SmsBack.aspx");
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
        Response.Redirect("SmsSet.aspx");
    }
}
