/*
 * Handles the registration form. When the agreement box is ticked and the trimmed user name is not
 * already taken, it builds a LanleTec.user from the form fields and fills the remaining fields
 * with defaults. It then saves the user through UserBLL, logs in with the new name and shows a
 * message. The password and the security answer are stored only as MD5 hashes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Alerts;

public partial class Controls_Register : System.Web.UI.UserControl
{
    PririVel.Provinces proviceBLL = new PririVel.Provinces();
    PririVel.Citys cityBLL = new PririVel.Citys();
    PririVel.user UserBLL = new PririVel.user();
    PririVel.GetPublic getMember = new PririVel.GetPublic();
    LanleTec.user User;

    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void Register_Click(object sender, EventArgs e)
    {
        if (CheckBox1.Checked)
        {
            // Uniqueness is checked on the trimmed text, which is the same value stored later as
            // username.
            if (UserBLL.ExistsUserName(username.Text.ToString().Trim()))
            {
                Alert.AlertRedirect("对不起，此用户名已被单位或个人使用！", this.Page);
            }
            else
            {
                User = new LanleTec.user();
                User.username = username.Text.ToString().Trim();
                // The password is hashed exactly as typed, without trimming, while the answer
                // below is trimmed first. Any later comparison must prepare its input the same
                // way.
                User.password = FormsAuthentication.HashPasswordForStoringInConfigFile(PassWord.Text.ToString(), "MD5");
                User.quesion = Question.Text.ToString().Trim();
                User.answer = FormsAuthentication.HashPasswordForStoringInConfigFile(Answer.Text.ToString().Trim(), "MD5");
                User.sex = Convert.ToInt32(Sex.SelectedValue);

                User.TPL_prov = TPL_prov.SelectedValue.ToString().Trim();
                // The province field stores the selected value itself, but the city field stores
                // whatever GetMember returns for a condition built from the selected id, with the
                // column and table names passed as strings.
                User.TPL_city = getMember.GetMember("id=" + TPL_city.SelectedValue.ToString().Trim(), "city", "Citys");

                User.address = address.Text.ToString().Trim();
                User.useremail = useremail.Text.ToString().Trim();
                // Both branches store a trimmed name, and blank input ends up as an empty string.
                if (realname.Text.ToString().Trim() == "")
                {
                    User.realname = "";
                }
                else
                {
                    User.realname = realname.Text.ToString().Trim();
                }
                User.usertel = usertel.Text.ToString().Trim();
                User.mobile = mobile.Text.ToString().Trim();
                User.userqq = userqq.Text.ToString().Trim();
                // Fields the form does not collect are set explicitly: vip to 1, counters and
                // amounts to 0, text to empty, the picture to a default image path, and both dates
                // to the current time.
                User.vip = 1;
                User.work = "";
                User.usertel2 = "";
                User.usertel3 = "";
                User.workwage = "";
                User.year = 0;
                User.score = 0;
                User.recommender = "";
                User.recepit3 = "";
                User.recepit2 = "";
                User.recepit = "";
                User.postcode3 = "";
                User.postcode2 = "";
                User.postcode = "";
                User.paymethord = 0;
                User.month = 0;
                User.mobile3 = "";
                User.mobile2 = "";
                User.loginnum = 0;
                User.lastvst = DateTime.Now;
                User.img = "images/defaultUserHeadPic.jpg";
                User.identify = "";
                User.deposit = 0;
                User.deliverymethord = 0;
                User.degree = "";
                User.day = 0;
                User.city = "";
                User.book = "Admin";
                User.address3 = "";
                User.address2 = "";
                User.adddate = DateTime.Now;
                UserBLL.Add(User);
                // Right after Add saves the record, Login is given the stored hash from
                // User.password, not the typed password.
                UserBLL.Login(User.username, User.password);
                Alert.AlertMsg("添加用户成功", "");
                
            }
        }
        else
        {
            // An unticked agreement box skips every check and the save, and only shows an alert
            // that redirects.
            Alert.AlertRedirect("对不起，请认真填写用户协议！", this.Page);
        }
    }
}
