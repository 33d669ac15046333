using System.Data;
using System.Net;
using System.Net.Mail;
using System.Text;
using DallaVo.SqlHelper;

namespace PririVel
{
    /// <summary>Sends mail through the server the mail settings (config webbj5 to webbj9) name.</summary>
    public class EmailForm
    {
        /// <summary>Sends one mail to the address.</summary>
        public void SendCluster(string to, string subject, string body)
        {
            DataRow set = DbHelperSQL.Query("select * from config where id=1").Tables[0].Rows[0];
            int port;
            SmtpClient smtp = new SmtpClient(set["webbj5"].ToString(), int.TryParse(set["webbj6"].ToString(), out port) ? port : 25);
            if (set["webbj7"].ToString() != "" && set["webbj8"].ToString() != "")
            {
                smtp.Credentials = new NetworkCredential(set["webbj7"].ToString(), set["webbj8"].ToString());
            }
            using (MailMessage mail = new MailMessage(set["webbj9"].ToString(), to.Trim(), subject, body))
            {
                mail.SubjectEncoding = Encoding.UTF8;
                mail.BodyEncoding = Encoding.UTF8;
                smtp.Send(mail);
            }
        }
    }
}
