/*
 * Loads one member row, chosen by the userID query value, into an admin edit form and writes the
 * edited fields back through PririVel.user.Update. Page_Load fills the controls only on the first
 * request. It binds the province, city and grade lists from their tables and looks up shipping,
 * payment and grade names by id. The hidden UserID field then carries the id into Save_Click on
 * postback. Save_Click reads the row again so it can keep the stored password and answer hashes
 * when those boxes are blank.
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
public partial class Admin_User_Edit_User : System.Web.UI.Page
{
    PririVel.user tbll = new PririVel.user();
    LanleTec.user ar;
    PririVel.Provinces tbllp = new PririVel.Provinces();
    PririVel.Citys tbllc = new PririVel.Citys();
    PririVel.grpclass tbllg = new PririVel.grpclass();
    PririVel.GetPublic aq = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!aq.VerifyLogin())
        {
            Alert.AlertMsg("请登录您的账户!", "/Admin/Login.aspx");
        }
        else
        {
            // A missing userID gives null, which Convert.ToInt32 turns into 0, so it hits the
            // check below; a non-numeric value throws instead.
            int Id = Convert.ToInt32(Request.QueryString["userID"]);
        if (Id == 0)
        {
            Alert.AlertMsg("修改失败,请选择要更改的会员!", "javascript:history.go(-1)");
            return;
        }
        // Runs only on the first request: on postback the controls hold the admin's edits, and
        // refilling them here would overwrite those edits before Save_Click reads them.
        if (!IsPostBack)
        {
            DataSet dsl = new DataSet();
            dsl = tbll.GetList("select * from [user] where userID=" + Id, "");
            UserID.Value = Convert.ToString(Id);
            // Rows[0] assumes the id matched a row; an unknown id throws here.
            username.Text = dsl.Tables[0].Rows[0]["username"].ToString();
            realname.Text = dsl.Tables[0].Rows[0]["realname"].ToString();
            useremail.Text = dsl.Tables[0].Rows[0]["useremail"].ToString();
            mobile.Text = dsl.Tables[0].Rows[0]["mobile"].ToString();
            userqq.Text = dsl.Tables[0].Rows[0]["userqq"].ToString();
            quesion.Text = dsl.Tables[0].Rows[0]["quesion"].ToString();

            // A stored sex of 1 checks woman and any other value checks man, the same mapping
            // Save_Click writes back (man 0, otherwise 1).
            if (Convert.ToInt32(dsl.Tables[0].Rows[0]["sex"].ToString())==1)
            {
                man.Checked = false;
                woman.Checked = true;
            }
            else
            {
                man.Checked = true;
                woman.Checked = false;
            }

            // Order matters: provinces are bound, the stored province is selected, and the change
            // handler is called directly to rebuild cities for it; only then can the stored city
            // be found in TPL_city.
            TPL_provBind();
            // If FindByValue finds no item it returns null, IndexOf gives -1, and the list is left
            // with no selection.
            TPL_prov.SelectedIndex = TPL_prov.Items.IndexOf(TPL_prov.Items.FindByValue(dsl.Tables[0].Rows[0]["TPL_prov"].ToString()));
            TPL_prov_SelectedIndexChanged(TPL_prov, e);
            TPL_city.SelectedIndex = TPL_city.Items.IndexOf(TPL_city.Items.FindByValue(dsl.Tables[0].Rows[0]["TPL_city"].ToString()));
            recepit.Text = dsl.Tables[0].Rows[0]["recepit"].ToString();
            address.Text = dsl.Tables[0].Rows[0]["address"].ToString();
            postcode.Text = dsl.Tables[0].Rows[0]["postcode"].ToString();
            usertel.Text = dsl.Tables[0].Rows[0]["usertel"].ToString();

            string retMethord = aq.GetMember("intshippMethodID=" + Convert.ToInt32(dsl.Tables[0].Rows[0]["shippMethodID"]), "singleShippMethodName", "dShippMethords");
            // An empty lookup result, for example when the stored id has no match, shows a fixed
            // placeholder text instead of a blank label.
            if (retMethord == "")
            {
                deliverymethord.Text = "未填写";
            }
            else
            {
                deliverymethord.Text = retMethord;
            }
            string returnMethord = aq.GetMember("intpaymethodID=" + Convert.ToInt32(dsl.Tables[0].Rows[0]["payMethodID"]), "singlepaymethodname", "dpaymethorlist");
            if (returnMethord == "")
            {
                paymethord.Text = "未填写";
            }
            else
            {
                paymethord.Text = returnMethord;
            }
            // Grade shows the current grade name as text, while SelectGrade below lists every
            // grpclass row and preselects the stored Vip id so Save_Click can read the new choice.
            Grade.Text = aq.GetMember("grpid=" + Convert.ToInt32(dsl.Tables[0].Rows[0]["Vip"]), "name", "grpclass");
            DataSet dsb = new DataSet();
            dsb = tbllg.GetList("","");
            SelectGrade.DataTextField = "name";
            SelectGrade.DataValueField = "grpid";
            SelectGrade.DataSource = dsb.Tables[0].DefaultView;
            SelectGrade.DataBind();
            SelectGrade.SelectedIndex = SelectGrade.Items.IndexOf(SelectGrade.Items.FindByValue(dsl.Tables[0].Rows[0]["Vip"].ToString()));

            adddate.Text = dsl.Tables[0].Rows[0]["adddate"].ToString();
            lastvst.Text = dsl.Tables[0].Rows[0]["lastvst"].ToString();
            loginnum.Text = dsl.Tables[0].Rows[0]["loginnum"].ToString();

            // The username is set once into @uname as an escaped literal and reused by both halves
            // of the union. The halves read package and item columns from the same shoppingcart
            // rows. Both keep only rows whose status differs from a fixed value and whose
            // OrderPrice is nonzero, and the results are counted per status.
            int row = aq.GetNumber("declare @uname nvarchar(50) set @uname='" + SqlText(Convert.ToString(dsl.Tables[0].Rows[0]["username"])) + "' select count(*) from (select freepackageitemcode as 编号,freepackagename as 商品名称,number as '订货数量',price as 单价,fenshuiprive as 金额,shipStatus as 状态 from shoppingcart where uname=@uname and shipStatus<>'未下单' and OrderPrice<>0 union all select itemcode as 编号,itemname as 商品名称,number as '订货数量',price as 单价,fenshuiprive as 金额,shipStatus as 状态 from shoppingcart where uname=@uname and shipStatus<>'未下单' and OrderPrice<>0) as temptable group by 状态", "countNumber", "双打商品11");
            OrderCount.Text = Convert.ToString(row);

            recommender.Text = dsl.Tables[0].Rows[0]["recommender"].ToString();
            book.Value = dsl.Tables[0].Rows[0]["book"].ToString();
        }
        }
    }
    public void TPL_provBind()
    {
        DataSet ds = new DataSet();
        ds = tbllp.GetList("");
        TPL_prov.DataTextField = "provinces";
        TPL_prov.DataValueField = "provinces";
        TPL_prov.DataSource = ds.Tables[0].DefaultView;
        TPL_prov.DataBind();
    }
    /// <summary>
    /// Clears the cities first so repeated province changes don't add to the old list; the province
    /// value is escaped before it filters Citys.
    /// </summary>
    protected void TPL_prov_SelectedIndexChanged(object sender, EventArgs e)
    {
        TPL_city.Items.Clear();
        string prove = TPL_prov.SelectedValue;
        DataSet dst = new DataSet();
        dst = tbllc.GetList(" provinces='" + SqlText(prove) + "'");
        TPL_city.DataTextField = "city";
        TPL_city.DataValueField = "city";
        TPL_city.DataSource = dst.Tables[0].DefaultView;
        TPL_city.DataBind();
    }
    protected void state_SelectedIndexChanged(object sender, EventArgs e)
    {
        string bown = state.SelectedValue;
        Response.Redirect("User_Grades.aspx?state=" + bown + "&username=" + username.Text);
    }
    protected void Save_Click(object sender, EventArgs e)
    {
        // Reads the row again by the hidden UserID so that blank password or answer boxes keep the
        // stored values. For example, an empty password keeps the old hash, while "abc" is stored
        // as its MD5 hex digest.
        ar = new LanleTec.user();
        DataSet ds = new DataSet();
        ds = tbll.GetList("select * from [user] where userID=" + Convert.ToInt32(UserID.Value), "");
        if (password.Text.ToString().Trim() == "")
        {
            ar.password = ds.Tables[0].Rows[0]["password"].ToString();
        }
        else
        {
            ar.password = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(password.Text.ToString(), "MD5");
        }
        ar.realname=realname.Text.ToString().Trim();
        ar.useremail= useremail.Text.ToString().Trim();
        ar.mobile= mobile.Text.ToString().Trim();
        ar.userqq= userqq.Text.ToString().Trim();
        ar.quesion=quesion.Text.ToString().Trim();
        if (answer.Text.ToString().Trim() == "")
        {
            ar.answer = ds.Tables[0].Rows[0]["answer"].ToString();
        }
        else
        {
            ar.answer = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(answer.Text.ToString(), "MD5");
        }
        if (man.Checked)
        {
            ar.sex = 0;
        }
        else
        {
            ar.sex = 1;
        }
        ar.recepit = recepit.Text.ToString().Trim();
        ar.TPL_prov = TPL_prov.SelectedValue;
        ar.TPL_city = TPL_city.SelectedValue;
        ar.address=address.Text.ToString().Trim();
        ar.postcode=postcode.Text.ToString();
        ar.usertel=usertel.Text.ToString().Trim();
        // These four columns are written as empty strings on every save, replacing whatever the
        // row held.
        ar.degree="";
        ar.work="";
        ar.workwage="";
        ar.book=book.Value.ToString().Trim();
        // SelectGrade values are grpid keys, so the chosen grade id is stored in vip, converted to
        // a short.
        ar.vip=Convert.ToInt16(SelectGrade.SelectedValue);
        ar.userid=Convert.ToInt32(UserID.Value);
        ar.city="";
        tbll.Update(ar);
        Alert.AlertRedirect("修改成功!", this.Page);
    }
    protected void ReturnPage_Click(object sender, EventArgs e)
    {
        Alert.ReturnPage();
    }
    /// <summary>
    /// Same quote doubling as the other pages: null becomes an empty string, and O'Neil becomes
    /// O''Neil.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? "" : value.Replace("'", "''");
    }
}
