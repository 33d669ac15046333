/*
 * Shows one review's content and saves an admin reply to it. Page_Load loads the content only when
 * type is "review" and id is not 0, and fills the text box and hidden id only on the first load.
 * replys_Click writes the reply column and redirects to the review list.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using PririVel;
using Alerts;
public partial class Admin_Product_Reply_Coment : System.Web.UI.Page
{
    private GetPublic bll = new GetPublic();
    public string content="";
    private GetPublic getPublic = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!getPublic.VerifyLogin())
        {
            Alert.AlertMsg("您還沒有登錄，請先登錄","/Admin/Login.aspx");
        }
        else
        {
            string type = Request.QueryString["type"];
            // A missing id makes Convert.ToInt32 of null return 0, so no lookup runs and the
            // content stays empty.
            int id = Convert.ToInt32(Request.QueryString["id"]);
            if (type == "review")
            {
                if(id != 0){
                    content = bll.GetMember("id =" + id,"content","review");
                }
            }
            if (!IsPostBack)
            {
                reviewcontent.Text = content;
                // The hidden field carries the id through the postback to replys_Click.
                reviewid.Value = Convert.ToString(id);
            }
         }
    }
    protected void replys_Click(object sender, EventArgs e)
    {
        //添加評論回複
        if (reply.Value == "")
        {
            Alert.AlertRedirect("請輸入回複內容！", this.Page);
            return;
        }
        // The reply is trimmed and its apostrophes doubled to fit the quoted literal, but the
        // empty check runs on the untrimmed value.
        string sqlstr = "UPDATE review SET reply=" + "'" + reply.Value.ToString().Trim().Replace("'", "''") + "'" + "WHERE id =" + Convert.ToInt32(reviewid.Value) + "";
        bll.Execute(sqlstr);
        Alert.AlertMsg("回複成功！", "/Admin/Product/Product_Comment.aspx");
    }
}
