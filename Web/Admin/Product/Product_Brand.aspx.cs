/*
 * Admin page that lists, edits, adds and deletes brand records through PririVel.pingpai, passing
 * LanleTec.pingpai objects as rows. Page_Load checks the login and binds the DataList only on the
 * first load, so values typed into rows survive the postback until SaveAll_Click reads them. Each
 * row is tied to its record by the Id held in DataKeys. Save and delete rebind the list and then
 * alert with a redirect back to this page; add redirects to the page's own URL.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
//
using Upload;
using SessionOprate;
using PririVel;
using DallaVo;
using LanleTec;
using Alerts;

public partial class Admin_Product_Product_Brand : System.Web.UI.Page
{
     private PririVel.pingpai bll = new PririVel.pingpai();
     /// <summary>
     /// Reassigned to a new object for each saved row and for each add, so no values carry over
     /// between records.
     /// </summary>
     private LanleTec.pingpai pingpai;
     private UploadImage loadFile = new UploadImage();
     private GetPublic getPublic = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!getPublic.VerifyLogin())
        {
            Alert.AlertMsg("您還沒有登錄，請先登錄","/Admin/Login.aspx");
        }
        else if (! IsPostBack)
        {
            BrandBind();
        }

    }
    //品牌綁定
    public void BrandBind()
    {
        DataSet ds = new DataSet();
        // Only records with categoryid -1 are listed, sorted by CategoryTag ascending.
        ds = bll.GetList("categoryid=-1", "", "CategoryTag asc");
        Brand.DataSource = ds.Tables[0].DefaultView;
        // DataKeyField must be set before DataBind so that DataKeys holds each row's Id for save
        // and delete.
        Brand.DataKeyField = "Id";
        Brand.DataBind();
    }
    //保存
    protected void SaveAll_Click(object sender, EventArgs e)
    {
        foreach (DataListItem row in Brand.Items)
        {
            pingpai = new LanleTec.pingpai();
            CheckBox checkbox = (CheckBox)row.FindControl("Brand_check");
            // DataKeys and ItemIndex line up because both come from the same bind.
            int Id = (int)Brand.DataKeys[row.ItemIndex];
            TextBox BrandContent = (TextBox)row.FindControl("pingpainame");
            TextBox Category = (TextBox)row.FindControl("pingpaiphoto");
            TextBox Tag = (TextBox)row.FindControl("pingpaiorder");
            FileUpload BrandFile = (FileUpload)row.FindControl("BrandFile");


            // The textbox called pingpaiphoto holds the logo path that is saved as the photo.
            pingpai.pingpaiphoto  = Category.Text.ToString().Trim();
            pingpai.id = Id;
            pingpai.pingpainame = BrandContent.Text.ToString().Trim();
            // An empty or non-numeric order box saves order 0, so every row is saved.
            int order;
            int.TryParse(Tag.Text, out order);
            pingpai.pingpaiorder = order;
            // Each save sets tuijian and tuisort to 1, whatever they were before.
            pingpai.tuijian = 1;
            pingpai.tuisort = 1;
            // Each row is updated whether or not its checkbox is ticked.
            bll.Update(pingpai);
        }
        BrandBind();
        Alert.AlertRedirect("保存成功！", this.Page);
    }
    protected void Add_Click(object sender, EventArgs e)
    {
        pingpai = new LanleTec.pingpai();
        // The three checks run in order, and the first empty field stops the add with an alert.
        if (pingpainame.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("請輸入品牌名稱！", this.Page);
            return;
        }
        if (pingpaiphoto.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("請輸入品牌Logo！", this.Page);
            return;
        }
        if (pingpaiorder.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("請輸入品牌排序！", this.Page);
            return;
        }

            pingpai.pingpaiphoto = pingpaiphoto.Text.ToString().Trim();
            pingpai.pingpainame = pingpainame.Text.ToString().Trim();
            // Non-numeric order text makes Convert.ToInt32 throw a FormatException here, while a
            // save falls back to 0.
            pingpai.pingpaiorder = Convert.ToInt32(pingpaiorder.Text);
            pingpai.tuijian=1;
            pingpai.tuisort=1;
            bll.Add(pingpai);
            // Redirecting to the page URL gives a fresh load, which rebinds the list with the new
            // brand.
            Alert.AlertMsg("添加成功！", "/Admin/Product/Product_Brand.aspx");
    }
    //選中刪除
    protected void DeleteSelect_Click(object sender, EventArgs e)
    {
        foreach (DataListItem row in Brand.Items)
        {
            CheckBox checkbox = (CheckBox)row.FindControl("Brand_check");
            int Id = (int)Brand.DataKeys[row.ItemIndex];
            if (checkbox.Checked)
            {

                    // Each checked row is deleted on its own call, and unchecked rows are left as
                    // they are.
                    bll.Delete(Id);  
            }
        }

        BrandBind();
        Alert.AlertRedirect("刪除成功！", this.Page);
    }
  
}
