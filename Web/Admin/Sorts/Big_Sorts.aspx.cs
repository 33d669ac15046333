/*
 * Admin page for maintaining the category list. After a login check, the first load binds every
 * category row from categoryBll into the Category DataList, sorted by "first,categoryorder". The
 * update, delete and add handlers each follow the same order. They write through categoryBll,
 * rebind the list, regenerate the "index" sort HTML for the template directory from GetVar, and
 * then pass a message and Big_Sorts.aspx to Alert.AlertMsg.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Upload;
using LoadTemplate;
using PririVel;
using Alerts;

public partial class Admin_Sorts_Big_Sorts : System.Web.UI.Page
{
    category categoryBll = new category();
    private UploadImage uploadImage = new UploadImage();
    private CreateHtml createHtml = new CreateHtml();
    private GetPublic getPublic = new GetPublic();
    /// <summary>
    /// The update and add handlers each assign a new instance here before filling it, so no field
    /// values carry over from an earlier request.
    /// </summary>
    private LanleTec.category categoryInfo;



    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs on every request, postbacks included, before any binding or command
        // handling.
        if (!getPublic.VerifyLogin())
        {
            Alert.AlertMsg("非法操作,请先登录","/Admin/Login.aspx");
        }
        else
        {
            // Binding happens only on the first load; on postback the DataList is rebuilt from
            // view state, so e.Item.ItemIndex in the handlers still lines up with DataKeys.
            if (!IsPostBack)
            {
                CategoryBind();
            }
        }
    }

    public void CategoryBind()
    {
        DataSet ds = new DataSet();
        ds = categoryBll.GetList("", "first,categoryorder");
        Category.DataSource = ds.Tables[0].DefaultView;
        // Setting the key field lets the handlers read categoryid through
        // DataKeys[e.Item.ItemIndex] without a hidden control.
        Category.DataKeyField = "categoryid";
        Category.DataBind();
    }
    protected void Category_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        categoryInfo = new LanleTec.category(); 
        int categoryId = Convert.ToInt32(Category.DataKeys[e.Item.ItemIndex]);
        TextBox photoBox = (TextBox)e.Item.FindControl("photo");
        TextBox categorysBox = (TextBox)e.Item.FindControl("Categorys"); 
        TextBox orderBox = (TextBox)e.Item.FindControl("categoryorder");        
        categoryInfo.photo = photoBox.Text.ToString().Trim();
        categoryInfo.categorys = categorysBox.Text.ToString().Trim();
        short order;
        // If TryParse fails, order is 0. For example, "abc" or "40000" (above short's 32767 limit)
        // is saved as order 0.
        short.TryParse(orderBox.Text, out order);
        categoryInfo.categoryorder = order;

        categoryInfo.categoryid = categoryId;
        // An update always sets topmenushow and indexsortsshow to true and first to 0, whatever
        // the row held before.
        categoryInfo.topmenushow = true;
        categoryInfo.indexsortsshow = true;
        categoryInfo.first = 0;
        categoryBll.Update(categoryInfo);
        // The list is rebound after the write so it shows the changed rows, and then the static
        // sort HTML is rebuilt to match.
        CategoryBind();
        createHtml.CreateSortHtml(new GetVar().GetTem(),"index");
        Alert.AlertMsg("修改成功!","Big_Sorts.aspx");

    }
    protected void Category_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int categoryId = Convert.ToInt32(Category.DataKeys[e.Item.ItemIndex]);
        categoryBll.Delete(categoryId);
        CategoryBind();
        createHtml.CreateSortHtml(new GetVar().GetTem(), "index");
        Alert.AlertMsg("删除成功!","Big_Sorts.aspx");     
    }
    protected void Add_Click(object sender, EventArgs e)
    {
        // A name that is empty or only whitespace is rejected before any object is built.
        if (Categorys.Text.ToString().Trim()=="")
        {
            Alert.AlertMsg("添加失败,类型不能为空!","Big_Sorts.aspx");
        }
        else
        {
            categoryInfo = new LanleTec.category();

            categoryInfo.photo = "" + photo.Text.ToString().Trim();
            categoryInfo.categorys = Categorys.Text.ToString().Trim();  
            categoryInfo.topmenushow = true;
            categoryInfo.indexsortsshow = true;
            categoryInfo.first = 0;
            short order;
            // As in the update handler, unparsable or out-of-range order text becomes 0.
            short.TryParse(categoryorder.Text.ToString(), out order);
            categoryInfo.categoryorder = order;
            categoryBll.Add(categoryInfo);
            CategoryBind();
            createHtml.CreateSortHtml(new GetVar().GetTem(), "index");
            Alert.AlertMsg("添加成功!","Big_Sorts.aspx");
        }
    }
}
