/*
 * Lists stored messages one page at a time and lets the administrator delete a checked set of
 * them. MessageBind loads every row with the newest first, gives the total to Pager and wraps the
 * view in a PagedDataSource. It then binds the Message list with "id" as its data key.
 * SelectAll_Click uses its button's own text as the toggle state. DeletePro_Click pairs each
 * item's checkbox with its data key. Message_ItemDataBound rewrites each row's image URL and
 * content label as it is bound.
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

public partial class Admin_News_ManageMessage : System.Web.UI.Page
{
    private PririVel.words bll = new PririVel.words();
    private PririVel.GetPublic getpublic = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (getpublic.VerifyLogin() == false)
        {
            Alert.AlertMsg("aAdministratoraadminindex.aspxadminindex.aspx", "a在线自动登录失败，请尝试重新进入后台");
        }
        else
        {
            if (!IsPostBack)
            {
                MessageBind();
            }
        }
    }
    public void MessageBind()
    {
        DataSet ds = new DataSet();
        ds = bll.GetList("", "sendtime desc,id desc");
        // The record count is the whole result set, so Pager can work out the number of pages
        // while only one page is shown.
        Pager.RecordCount = ds.Tables[0].Rows.Count;
        PagedDataSource p = new PagedDataSource();
        p.DataSource = ds.Tables[0].DefaultView;
        p.AllowPaging = true;
        // Pager counts pages from 1 but PagedDataSource counts from 0, so pager page 3 becomes
        // index 2.
        p.CurrentPageIndex = Pager.CurrentPageIndex-1;
        p.PageSize = Pager.PageSize;
        Message.DataSource = p;
        Message.DataKeyField = "id";
        Message.DataBind();
        // After each rebind the checkboxes come back unchecked, so the toggle label is reset to
        // match.
        SelectAll.Text = "SelectAll全选";
    }
    protected void SelectAll_Click(object sender, EventArgs e)
    {
        // The button text is the only toggle state, so these strings must match exactly the ones
        // assigned in MessageBind and below.
        if (SelectAll.Text == "SelectAll全选")
        {
            foreach (DataListItem items in Message.Items)
            {
                CheckBox ck = (CheckBox)items.FindControl("Remind");
                ck.Checked = true;
            }
            SelectAll.Text = "Notaa取消";
        }
        else
        {
            foreach (DataListItem items in Message.Items)
            {
                CheckBox ck = (CheckBox)items.FindControl("Remind");
                ck.Checked = false;
            }
            SelectAll.Text = "SelectAll全选";
        }
    }
    protected void DeletePro_Click(object sender, EventArgs e)
    {
        foreach (DataListItem items in Message.Items)
        {
            CheckBox ck = (CheckBox)items.FindControl("Remind");
            // DataKeys is indexed by the item's position on the current page, and the unboxing
            // cast needs the id column to hold Int32 values.
            int saveid = (int)(Message.DataKeys[items.ItemIndex]);
            if (ck.Checked == true)
            {
                bll.Delete(saveid);
            }
        }
        // The list is rebound after the deletes so it no longer shows the removed rows.
        MessageBind();
        Alert.AlertRedirect("aaSucessed成功!This-is-url/Admin/News/ManageMessage.aspxmanagemessage.aspx", this.Page);
    }
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        // Rebinding applies Pager's new CurrentPageIndex through MessageBind.
        MessageBind();
    }
    protected void Message_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Only Item and AlternatingItem rows carry a data row; header, footer and separator items
        // are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType==ListItemType.AlternatingItem)
        {
            DataRowView drv = (DataRowView)e.Item.DataItem;
            Image StateImage = (Image)e.Item.FindControl("StateImage");
            String FormPicName = StateImage.ImageUrl.ToString().Trim();
            // Only the three listed URLs are rewritten, and any other image URL is left as bound.
            switch (FormPicName)
            {
                case "../../images/05.jpg":StateImage.ImageUrl="../../";
                    break;
                case "../../images/04.jpg":StateImage.ImageUrl="aaimages/aaOz_LabelOz_LabelDll-aamanagemessage.aspximages/05.jpg"; break;
                case "../../images/03.jpg": StateImage.ImageUrl = "aaimages/aaSR_LabelSR_LabelDll-aamanagemessage.aspximages/04.jpg"; break;
            }
            Label Content = (Label)e.Item.FindControl("Content");
            String ContentFlag = Content.Text.ToString().Trim();
            // Only these stored flag values are mapped to display text. Any other content is left
            // unchanged, and the last case writes back the same text.
            switch (ContentFlag)
            {
                case "Addaabugbugaugmu":Content.Text ="Bug";
                    break;
                case "Addaaproposalproposalasgy":Content.Text="Proposal";
                    break;
                case "Addaajobjobagkc":Content.Text="Job";
                    break;
                case "Inquirerinquireagxm":Content.Text = "Inquirerinquireagxm";
                    break;
            }
        }
    }
}
