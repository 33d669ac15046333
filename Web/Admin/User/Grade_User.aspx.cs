/*
 * Admin page for managing user groups, which is shown only after a login check and lists the
 * groups ordered by grporder. Adding, editing and deleting a group each go through the grpclass
 * business object. Each change also keeps a user_list integer column named "userfile" plus a
 * number in step with the group: adding creates the column, deleting drops it, and an edit adds a
 * new column and drops the old one when the values differ. After every change the list is rebound,
 * which also refreshes the add-form defaults, and a success alert is shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_User_Grade_User : System.Web.UI.Page
{
    PririVel.GetPublic BllGp = new PririVel.GetPublic();
    PririVel.grpclass BllGrade = new PririVel.grpclass();
    LanleTec.grpclass ModelGrade;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!BllGp.VerifyLogin())
        {
            Alert.AlertMsg("登录信息有误!", "/Admin/Login.aspx");
        }
        else
        {
            if (!IsPostBack)
            {
                ManageUserBind();
            }
        }
    }
    public  void ManageUserBind()
    {
        DataSet Sds = new DataSet();
        // An empty filter loads every group, sorted by grporder, so the last row is the one with
        // the highest order number.
        Sds = BllGrade.GetList("", "grporder");
        GradeUser.DataSource = Sds.Tables[0].DefaultView;      
        // Setting grpid as the key field lets the update and delete handlers map an item index
        // back to its group id.
        GradeUser.DataKeyField = "grpid";
        GradeUser.DataBind();
        // The default order number for a new group is one past the current count, so three groups
        // give 4.
        grporder.Text = Convert.ToString(Sds.Tables[0].Rows.Count + 1); 
        // With at least one group, the default price is the last group's price plus one, e.g. 20
        // gives 21.
        if (Sds.Tables[0].Rows.Count > 0)
        {
            price.Text = Convert.ToString(Convert.ToInt32(Sds.Tables[0].Rows[Sds.Tables[0].Rows.Count - 1]["price"]) + 1);
            // The default grade is filled the same way, from the last row's Grade plus one.
            Grade.Text = Convert.ToString(Convert.ToInt32(Sds.Tables[0].Rows[Sds.Tables[0].Rows.Count - 1]["Grade"]) + 1);
        }
       
    }  
    protected void GradeUser_UpdateCommand(object source, DataListCommandEventArgs e)
    {

        int grpid = Convert.ToInt32(GradeUser.DataKeys[e.Item.ItemIndex]);
        TextBox TBGrpName = (TextBox)e.Item.FindControl("grpname");//分组名称
        TextBox TBGrpScore = (TextBox)e.Item.FindControl("grpscore");//评分要求
        TextBox TBOrder = (TextBox)e.Item.FindControl("grporder");//排序号
        TextBox TBprice = (TextBox)e.Item.FindControl("price");
        TextBox TBGrade = (TextBox)e.Item.FindControl("Grade");
        ModelGrade = new LanleTec.grpclass();
        ModelGrade.grpid = grpid;
        ModelGrade.grpname = TBGrpName.Text.ToString().Trim();
        // Convert.ToInt16 throws if the text is not a number or falls outside the Int16 range.
        ModelGrade.grporder = Convert.ToInt16(TBOrder.Text.ToString().Trim());
        ModelGrade.grpscore = TBGrpScore.Text.ToString().Trim();
        ModelGrade.price = Convert.ToInt32(TBprice.Text.ToString().Trim());
        ModelGrade.Grade = Convert.ToInt32(TBGrade.Text.ToString().Trim());
        ModelGrade.grpstar = 0;
        // A changed price moves the group's user_list column to its new name.
        string str = BllGp.GetMember("select top 1 prc from grpclass where grpid=" + grpid, "prc", "0");
        BllGrade.Update(ModelGrade);
        if (str != ModelGrade.price.ToString())
        {
            // The new column is added before the old one is dropped, and its name is built from
            // the new price, so a price of 21 gives userfile21.
            BllGp.Execute("alter table user_list add userfile" + ModelGrade.price + " int default 0");
            BllGp.Execute("alter table [user_list] drop column userfile" + str + "");
        }
        ManageUserBind();
        Alert.AlertRedirect("用户组修改成功!", this.Page);
    }
    protected void ManageAdd_Click(object sender, EventArgs e)
    {
        ModelGrade = new LanleTec.grpclass();
        ModelGrade.grpname = grpname.Text.ToString().Trim();
        ModelGrade.grporder = Convert.ToInt16(grporder.Text.ToString().Trim());
        ModelGrade.grpscore = grpscore.Text.ToString().Trim();
        ModelGrade.grpstar = 0;
        ModelGrade.price = Convert.ToInt32(price.Text.ToString().Trim());
        ModelGrade.Grade = Convert.ToInt32(Grade.Text.ToString().Trim());
        BllGrade.Add(ModelGrade);
        // A new group gets its own userfile column, named from its price.
        BllGp.Execute("alter table user_list add userfile" + ModelGrade.price + " int default 0");
        
        ManageUserBind();
        Alert.AlertRedirect("用户组添加成功!", this.Page);
    }
    protected void GradeUser_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int grpid = Convert.ToInt32(GradeUser.DataKeys[e.Item.ItemIndex]);
        // The prc value must be read before Delete removes the row, because it names the column to
        // drop.
        string  str=BllGp.GetMember("select top 1 prc from grpclass where grpid="+grpid,"prc","0");
        BllGp.Execute("alter table [user_list] drop column userfile"+str+"");
        BllGrade.Delete(grpid);
        ManageUserBind();
        Alert.AlertRedirect("会员组删除成功!", Page);
    }
}
