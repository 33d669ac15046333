/*
 * Records a top-up for one user. The user name comes from the UserID query value, and Save_Click
 * builds a LanleTec.deposit from the amount and note fields and passes it to PririVel.deposit.Add.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PririVel;
using LanleTec;

public partial class Admin_User_Input_Depost : System.Web.UI.Page
{
    private LanleTec.deposit  myDeposit;
    private PririVel.deposit Deposit = new PririVel.deposit();
    private GetPublic GetAdmin = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!GetAdmin.VerifyLogin())
        {
            Alert.AlertMsg("对不起，您没有登陆或者登陆时间太长！", "/Admin/Login.aspx");
            return;
        }
        // This runs on every request, postbacks included, so the name Save_Click stores is the one
        // from the query string.
        UserName.Text = Request.QueryString["UserID"];
    }
    protected void Close_Click(object sender, EventArgs e)
    {
        Alert.WindowsClose();
    }
    protected void Save_Click(object sender, EventArgs e)
    {
        if (this.deposit.Text.ToString().Trim()=="")
        {
            Alert.AlertRedirect("你没有输入充值金额！", this.Page);
            return;
        }

        myDeposit = new LanleTec.deposit();
        // Convert.ToSingle throws on text that is not a number; only blank input is rejected
        // above.
        myDeposit.deposits = Convert.ToSingle(deposit.Text);
        myDeposit.username = UserName.Text.ToString().Trim();
        myDeposit.content = Content.Value.ToString().Trim();
        myDeposit.actiondate = Convert.ToString(System.DateTime.Now);
        // A new record starts with zero balance and expense and no goods, and only deposits
        // carries the amount.
        myDeposit.balance = 0;
        myDeposit.expense = 0;
        myDeposit.goods = "";
        Deposit.Add(myDeposit);
        Alert.AlertMsg("充值记录添加成功！");
        Alert.WindowsClose();
        
    }
}
