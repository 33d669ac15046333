using System;
using PririVel;
using System.Net.Mail;//加载邮件servers
public partial class Admin_Catalogue_Cluster : System.Web.UI.Page
{
    PririVel.EmailForm EmailSendUrl = new PririVel.EmailForm();
    PririVel.GetPublic hbpublic = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        //=====判断是否登陆===========
        if (!hbpublic.VerifyLogin())
        {
            Alert.AlertMsg("您还没有登陆或已退出,请先登陆", "/Admin/Login.aspx");
        }
    }
    protected void Send_Click(object sender, EventArgs e)
    {
        //获取多个邮件号码以","为分隔号
        // An input with no comma gives a one-element array, and an empty box gives a single empty
        // string, which is still passed on to SendCluster.
        string[] addresses = tomail.Text.ToString().Trim().Split(',');
        //循环发送多个邮件
        for (int i = 0; i < addresses.Length; i++)
        {
            // Addresses are passed as split, untrimmed, so a space after a comma stays part of the
            // next address; one call is made per address.
            EmailSendUrl.SendCluster(addresses[i], Title.Text.ToString(), content.Value.ToString());
        }
        Alert.AlertMsg("恭喜您，邮件群发成功", "Cluster.aspx");
    }
}
