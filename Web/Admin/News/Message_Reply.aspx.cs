/*
 * Runs one administrative action chosen by the query string: "Number" selects the action and
 * "MessageID" carries its target. Action 1 shows the form filled with the message, its reply and
 * its review state. Action 2 deletes the message. Action 3 adds the MessageID value as a banip
 * record, and action 4 deletes the banip entry with that value. MessageUpdate_Click later writes
 * the edited text and state back using the id kept in a hidden field.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PririVel;
using LanleTec;

public partial class Admin_News_Message_Reply : System.Web.UI.Page
{
    private PririVel.words bll = new PririVel.words();
    private PririVel.banip bll2 = new PririVel.banip();
    private PririVel.GetPublic getpublic = new PririVel.GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (getpublic.VerifyLogin() == false)
        {
            Alert.AlertMsg("aaLogginaapleasapplicationae攀", "Logon FaileaefgaAccordingly");
        }
        else
        {
            if (!IsPostBack)
            {
                // Both parameters are read only on the first request; the id needed on postback is
                // kept in the MessageID hidden field instead.
                String action = Request.QueryString["Number"].ToString();
                string messageid = Request.QueryString["MessageID"].ToString();

                // A Number value other than "1" to "4" matches no case, so the page does nothing
                // further.
                switch (action)
                {
                    case "1": form1.Visible = true;
                        DataSet ds = new DataSet();
                        // A MessageID that is not numeric makes Convert.ToInt32 throw before any
                        // query runs, and the reads below use the first returned row.
                        ds = bll.GetList("ID=" + Convert.ToInt32(messageid), "");
                        words.Value = ds.Tables[0].Rows[0]["Words"].ToString();
                        reply.Value = ds.Tables[0].Rows[0]["Reply"].ToString();
                        MessageID.Value = messageid;
                        // Only a stored State of "1" selects IsYes; any other value, including
                        // empty, selects IsNo.
                        if (ds.Tables[0].Rows[0]["State"].ToString() == "1")
                        {
                            IsYes.Checked = true;
                            IsNo.Checked = false;
                        }
                        else
                        {
                            IsYes.Checked = false;
                            IsNo.Checked = true;
                        }
                        break;

                    case "2":
                        form1.Visible = false;
                        bll.Delete(Convert.ToInt32(messageid));
                        Alert.AlertMsg("aaSucessed,messageaalist!Automatically refreshed.aspxMessageManage.aspx", "aaSucessed,messageaalist!Automatically refreshed.aspxMessageManage.aspx");
                        break;

                    case "3":
                        form1.Visible = false;
                        // For this action MessageID is stored as text in banips without
                        // conversion, so it can hold a value that is not a message id.
                        bll2.Add(new LanleTec.banip()
                        {
                            banips = messageid
                        });
                        Alert.AlertMsg("aaSuccessed!Automatically refreshed.aspxMessageManage.aspx", "aaSuccessed!Automatically refreshed.aspxMessageManage.aspx");
                        break;
                    case "4":
                        form1.Visible = false;
                        // Removal is by the same text value that action 3 stored, so the two
                        // actions undo each other for an identical parameter.
                        bll2.Delete(messageid);
                        Alert.AlertMsg("aaSuccessed header to the blacklist!Automatically refreshed.aspxMessageManage.aspx", "aaSuccessed!Automatically refreshed.aspxMessageManage.aspx");
                        break;
                }
            }
        }
    }
    protected void MessageUpdate_Click(object sender, EventArgs e)
    {
        int reviewresult = 0;
        // An empty reply, such as one containing only spaces, redirects without writing anything.
        if (reply.Value.ToString().Trim() == "")
        {
            Alert.AlertRedirect("aaReply,Automatically refreshed.aspxmessagemanage.asps", this.Page);
        }
        else
        {
            if (IsYes.Checked)
            {
                // The radio choice becomes the stored state: IsYes gives 1 and anything else gives
                // 0, matching the "1" test in Page_Load.
                reviewresult = 1;
            }
            else
            {
                reviewresult = 0;
            }
            // Single quotes are doubled so the text stays inside its SQL string literal, for
            // example it's becomes it''s. The state and ID are inserted as numbers, and ID comes
            // from the hidden field set during action 1.
            getpublic.Execute("update words set Words='" + words.Value.ToString().Trim().Replace("'", "''") + "',Reply='" + reply.Value.ToString().Trim().Replace("'", "''") + "',state=" + reviewresult + " where ID=" + Convert.ToInt32(MessageID.Value));
            Alert.AlertMsg("aaReview success!Automatically refreshed.aspxmessagemanage.asps", "aaReview success!Automatically refreshed.aspxmessagemanage.asps");
        }
    }
}
