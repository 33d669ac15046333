/*
 * Maintains the news categories shown in an editable DataList sorted by categoryorder ascending.
 * Adding, updating and deleting each write through the data layer, rebind the list and regenerate
 * the static "newindex" page from the current template. Each then shows an alert and redirects.
 * The regeneration runs after the write so the static page reflects the change just saved. Every
 * write from this page sets first to 0.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_News_NewsClass : System.Web.UI.Page
{
    PririVel.newclass bll = new PririVel.newclass();
    PririVel.GetPublic bllPu = new PririVel.GetPublic();
    LanleTec.newclass model;
    LoadTemplate.CreateHtml CreateHtml = new LoadTemplate.CreateHtml();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!bllPu.VerifyLogin())
        {
            Alert.AlertMsg("您无权进行此操作！", "/Admin/Login.aspx");
            return;
        }
        if (!IsPostBack)
        {
            NewsClassBind();
        }

    }

    public void NewsClassBind()
    {
        DataSet ds = new DataSet();
        ds = bll.GetList("", "categoryorder asc");
        NewsClass.DataSource = ds.Tables[0].DefaultView;
        NewsClass.DataKeyField = "categoryid";
        NewsClass.DataBind();
    }

    protected void NewsClass_UpdateCommand(object source, DataListCommandEventArgs e)
    {        
        // The row's categoryid comes from DataKeys, set by NewsClassBind, rather than from an edit
        // field.
        int id = Convert.ToInt32(NewsClass.DataKeys[e.Item.ItemIndex]);        
        TextBox category = (TextBox)e.Item.FindControl("category");
        TextBox categoryorder = (TextBox)e.Item.FindControl("categoryorder");
        TextBox photo = (TextBox)e.Item.FindControl("photo");

        model = new LanleTec.newclass();
        model.categoryid = id;
        model.category = category.Text;
        // Convert.ToInt16 throws a FormatException on non-numeric text and an OverflowException
        // outside -32768 to 32767, before anything is saved.
        model.categoryorder = Convert.ToInt16(categoryorder.Text);
        model.photo = photo.Text;
        model.first = 0;
        bll.Update(model);
        NewsClassBind();
        //创建静态页面
        CreateHtml.CreateSortHtml(new LoadTemplate.GetVar().GetTem(), "newindex");
        Alert.AlertRedirect("修改成功！", this.Page);
    }

    protected void NewsClass_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(NewsClass.DataKeys[e.Item.ItemIndex]);        
        // The key alone identifies the row to remove; the static index is rebuilt afterwards so it
        // no longer lists the category.
        bll.Delete(id);
        NewsClassBind();
        //创建静态页面
        CreateHtml.CreateSortHtml(new LoadTemplate.GetVar().GetTem(), "newindex");
        Alert.AlertRedirect("删除成功！", this.Page);
    }


    protected void Add_Click(object sender, EventArgs e)
    {
        model = new LanleTec.newclass();
        // The add form reads the page-level category, categoryorder and photo boxes, which are
        // separate from the same-named boxes inside each list row.
        model.category = category.Text.ToString().Trim();
        model.categoryorder = Convert.ToInt16(categoryorder.Text.ToString().Trim());
        model.first = 0;
        model.photo = photo.Text.ToString().Trim();
        bll.Add(model);
        NewsClassBind();
        //创建静态页面
        CreateHtml.CreateSortHtml(new LoadTemplate.GetVar().GetTem(), "newindex");
        Alert.AlertRedirect("添加成功！", this.Page);        
    }
}
