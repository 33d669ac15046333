/*
 * Fills the category drop-down from the category GetList result, using id as the value and catname
 * as the text. On save it adds one catpic record that pairs the selected id with the trimmed photo
 * text, then rebinds the list.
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
using SessionOprate;
using Alerts;
using LoadTemplate;

public class Admin_Poster_ProSortAd : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label Label1;
    protected DropDownList category;
    protected Label Label3;
    protected TextBox photo;
    protected Button SaveAll;
    protected HtmlForm form1;

    PririVel.category bll = new PririVel.category();
    PririVel.catpic bpp = new PririVel.catpic();
    GetPublic hy = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!hy.VerifyLogin())//判断是否登陆
        {
            Alert.AlertMsg("登陆超时，请重新登陆系统", "/Admin/Login.aspx");
        }
        else
        {
            if (!IsPostBack)
            {
                // Bound once per visit; on a postback the posted selection is read by
                // SaveAll_Click before any rebinding.
                CategoryBind();
            }
        }
    }    
    //绑定下拉分类
    public void CategoryBind()
    {
        DataSet dt = new DataSet();
        dt = bll.GetList("");        
        category.DataTextField = "catname";
        category.DataValueField = "id";
        category.DataSource = dt.Tables[0].DefaultView; ;
        category.DataBind();
        // Inserted after DataBind, which clears Items, so this top entry stays; choosing it gives
        // "0", and catid 0 is stored.
        category.Items.Insert(0, new ListItem("一级分类", "0"));
    }
    //添加广告内容
    protected void SaveAll_Click(object sender, EventArgs e)
    {
        string catid = category.SelectedValue.ToString().Trim();//选中的分类
        string photo = this.photo.Text.ToString().Trim();//产品图片
        LanleTec.catpic saveModel = new LanleTec.catpic();
        saveModel.catid = Convert.ToInt32(catid);
        saveModel.photo = photo;
        bpp.Add(saveModel);
        // Rebinding rebuilds the list and its "0" entry after the add.
        CategoryBind();//绑定全部的分类     
        Alert.AlertRedirect("栏目图片添加成功！", this.Page);
    }
}
