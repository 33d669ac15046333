/*
 * Lists customization requests, the records whose Applyed field is 定制, in a paged Repeater, and
 * takes new requests through a form. Page_Load binds the list on first load, and Pager_PageChanged
 * rebinds it for the chosen page. While each row binds, the handler puts the template path in
 * front of its image URLs. AddMessage_Click checks the form fields in a fixed order and shows an
 * alert for the first empty one. When none is empty, it fills a words model, saves it through
 * bll.Add and redirects to Default.aspx.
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

using Alerts;

public partial class Controls_Message : System.Web.UI.UserControl
{
    LanleTec.words model = new LanleTec.words();
    PririVel.words bll = new PririVel.words();
    /// <summary>
    /// GetTem supplies the template path prefix put in front of image URLs.
    /// </summary>
    LoadTemplate.GetVar mthz = new LoadTemplate.GetVar();//取得模版路径

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            MessageImageBind();//行头
            NoticeListBind();//词汇列表            
        }
    }
    //留言行头
    public void MessageImageBind()
    {
        string tem = mthz.GetTem();
        MessageImage.ImageUrl = tem + MessageImage.ImageUrl;
    }
    //语言列表绑定       
    public void NoticeListBind()
    {
        DataSet ThisDs = new DataSet();
        // Loads every matching record; the pager gets the full count and paging happens in memory.
        ThisDs = bll.GetList("Applyed='定制'", "");
        Pager.RecordCount = ThisDs.Tables[0].Rows.Count;
       
        PagedDataSource ps = new PagedDataSource();
        ps.DataSource = ThisDs.Tables[0].DefaultView;
        ps.AllowPaging = true;
        // The pager counts pages from 1 and PagedDataSource from 0, so page 3 becomes index 2.
        ps.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        ps.PageSize = Pager.PageSize; 
      
        MessageList.DataSource = ps;
        MessageList.DataBind();
    }
    //分页控件
    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        NoticeListBind();//词汇列表           
    }
    protected void MessageList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView Item = (DataRowView)e.Item.DataItem;           
            //留言本       
            string tem = mthz.GetTem();
            Image face = (Image)e.Item.FindControl("face");
            // Only the three known face paths are remapped, e.g. "Net/face/2.gif" becomes the
            // template path plus "face/2.gif"; any other value is left unchanged.
            switch (face.ImageUrl)
            {
                case "Net/face/1.gif":
                    face.ImageUrl = tem + "face/1.gif";
                    break;
                case "Net/face/2.gif":
                    face.ImageUrl = tem + "face/2.gif";
                    break;
                case "Net/face/3.gif":
                    face.ImageUrl = tem + "face/3.gif";
                    break;
            }
            Image MessageTittle = (Image)e.Item.FindControl("MessageTittle");
            // These two images are always prefixed with the template path, unlike face.
            MessageTittle.ImageUrl = tem + MessageTittle.ImageUrl;
            Image Tittle = (Image)e.Item.FindControl("Tittle");
            Tittle.ImageUrl = tem + Tittle.ImageUrl;
        }
    }
    //定制
    protected void AddMessage_Click(object sender, EventArgs e)
    {
        // Fields are checked in order and only the first empty one is reported; nothing is saved
        // until all pass.
        if (name.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请您填写真实姓名！", this.Page);
        }
        else if (email.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请您填写联系邮箱！", this.Page);
        }
        else if (qq.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请您填写联系QQ！", this.Page);
        }
        else if (web.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请您填写公司地址！", this.Page);
        }
        else if (city.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请您填写联系电话！", this.Page);
        }
        else if (word.Value.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请您填写应答内容！", this.Page);
        }
        else
        {
            model = new LanleTec.words();
            model.name = name.Text.ToString().Trim();
            model.email = email.Text.ToString().Trim();
            model.city = city.Text.ToString().Trim();
            model.date = DateTime.Now;
            model.web = web.Text.ToString().Trim();
            model.qq = qq.Text.ToString().Trim();
            // If no sex option is checked, sex is not assigned; the same holds for title below.
            if (Sex1.Checked == true)
            {
                model.sex = "男";
            }
            else if (Sex2.Checked == true)
            {
                model.sex = "女";
            }
            else if (Sex3.Checked == true)
            {
                model.sex = "保密";
            }
            if (Title1.Checked == true)
            {
                model.title = "定制网站";
            }
            else if (Title2.Checked == true)
            {
                model.title = "网站优化";
            }
            else if (Title3.Checked == true)
            {
                model.title = "网站运营";
            }
            else if (Title4.Checked == true)
            {
                model.title = "外贸推广";
            }
            else if (Title5.Checked == true)
            {
                model.title = "其他";
            }

            // New requests start with no reply, an empty uc and admin set to 1.
            model.reply = "";
            model.uc = "";
            // Records the client address as reported by the request.
            model.ip = Request.UserHostAddress.ToString().Trim();
            model.admin = 1;
            model.word = word.Value.ToString().Trim();

            bll.Add(model);
            // Shows the confirmation, then navigates to Default.aspx.
            Alert.AlertMsg("定制成功，请耐心等候客服的回复！", "Default.aspx");

        }
    }
}
