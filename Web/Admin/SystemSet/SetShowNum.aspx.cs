/*
 * Admin page that shows and edits three integer settings stored in the showNum table. After the
 * login check, the first load copies the first row's newProduct, HotPro and Brankpro into three
 * text boxes. up_But_OnClick checks each value with one pattern and writes all three in a single
 * update with no filter, so every row in the table receives them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using PririVel;
public partial class Admin_SystemSet_SetShowNum : System.Web.UI.Page
{
    //声明对象
    GetPublic bll = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!bll.VerifyLogin())
        {
            Alert.AlertMsg("请先登录系统！", "/Admin/Login.aspx");
        }
        else if (!IsPostBack)
        {
            PageShow();
        }
    }

    //修改
    protected void up_But_OnClick(object sender, EventArgs e)
    {

        string strSql = string.Empty;


        //判断商品最新上架时间是否为有效数字
        string NewPro = newProduct.Text.Trim();
        string HotPro = TextBox1.Text.Trim();
        string Brankpro = TextBox2.Text.Trim();


        //通过正则表达式验证格式
        Regex reg = new Regex("^[+-]?[0-9]*[1-9][0-9]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!reg.IsMatch(NewPro))
        {
            Alert.AlertRedirect("新上架产品时间输入不合法！", this.Page);
            return;
        }
        if (!reg.IsMatch(HotPro))
        {
            Alert.AlertRedirect("热销产品时间输入不合法！", this.Page);
            return;
        }
        if (!reg.IsMatch(Brankpro))
        {
            Alert.AlertRedirect("品牌推荐时间输入不合法！", this.Page);
            return;
        }


        // Only text that matched the pattern reaches this line, so each value goes in as written,
        // for example "007".
        strSql = "update showNum set newProduct=" + NewPro + ", HotPro=" + HotPro + ",Brankpro=" + Brankpro;
        int result = bll.Execute(strSql);
        // A positive result means at least one row changed. An empty showNum table yields 0 and
        // the failure message.
        if (result > 0)
        {
            Alert.AlertRedirect("修改成功！", this.Page);
        }
        else
        {
            Alert.AlertRedirect("修改失败！", this.Page);
        }
    }
    private void PageShow()
    {
        string queryStr = "select * from showNum";

        DataSet ds = new DataSet();
        ds = bll.GetList(queryStr);
        // Only the first row is shown, even if the table holds more than one.
        if (ds != null && ds.Tables[0].Rows.Count > 0)
        {
            newProduct.Text = ds.Tables[0].Rows[0]["newProduct"].ToString();
            TextBox1.Text = ds.Tables[0].Rows[0]["HotPro"].ToString();
            TextBox2.Text = ds.Tables[0].Rows[0]["Brankpro"].ToString();
        }
    }
}
