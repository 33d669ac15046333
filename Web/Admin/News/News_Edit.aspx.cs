/*
 * Edits one news article chosen by the "id" query string. On first load NewsBind fills newsname,
 * addname, the editor content and a hidden id field from the matching row. It also builds the
 * category list with the article's category first. Save_Click reads those controls back into a
 * model and updates the record, with the hidden field carrying the id across the postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using FredCK.FCKeditorV2;


public partial class Admin_News_News_Edit : System.Web.UI.Page
{
    PririVel.news bll = new PririVel.news();
    PririVel.newclass bllnewclass = new PririVel.newclass();
    PririVel.GetPublic bllPu = new PririVel.GetPublic();
    LanleTec.news model;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!bllPu.VerifyLogin())
        {
            Alert.AlertMsg("您无权进行此操作！", "/Admin/Login.aspx");
            return;
        }
        String id = Request.QueryString["id"];
        if (id == "")
        {
            Response.Redirect("NewsList.aspx");
            return;
        }
        if (!IsPostBack)
        {
            NewsBind(id);
        }
    }


    public void NewsBind(string id)
    {
        int newsid;
        // A non-numeric id leaves newsid at 0; if no row matches, Rows[0] throws.
        int.TryParse(id, out newsid);
        DataSet ds = new DataSet();
        ds = bll.GetList("newsid="+newsid,"");
        newsname.Text = ds.Tables[0].Rows[0]["newsname"].ToString();
        addname.Text  = ds.Tables[0].Rows[0]["addname"].ToString();
        FCKeditor1.Value = ds.Tables[0].Rows[0]["newscontent"].ToString();
        CategoryBind(ds.Tables[0].Rows[0]["categoryid"].ToString().Trim());//帖子分类
        ID.Value  = ds.Tables[0].Rows[0]["newsid"].ToString();
    }


    public void CategoryBind(string categoryid)
    {//绑定帖子的分类
        DataSet dscategory = new DataSet();
        dscategory = bllnewclass.GetList("", "");
        category.DataTextField = "category";
        category.DataValueField = "categoryid";
        category.DataSource = dscategory.Tables[0].DefaultView;
        category.DataBind();

        foreach (DataRow Dr in dscategory.Tables[0].Rows)
        {
            if (Dr["categoryid"].ToString().Trim() == categoryid.Trim())//所选择的数据
            {
                // A DropDownList selects its first item when none is chosen, so the current
                // category is inserted again at the top: categories 1, 2, 3 with current 2 give 2,
                // 1, 2, 3.
                category.Items.Insert(0, new ListItem(Dr["category"].ToString(), Dr["categoryid"].ToString().Trim()));
            }
        }
    }


    protected void Remove_Click(object sender, EventArgs e)
    {
        Response.Redirect("NewsList.aspx");
    }
    protected void ReturnPage_Click(object sender, EventArgs e)
    {
        Alert.ReturnPage();
    }
    protected void Save_Click(object sender, EventArgs e)
    {
        model = new LanleTec.news();
        model.newsname = newsname.Text.ToString().Trim();
        model.addname = addname.Text.ToString().Trim();
        model.newscontent = FCKeditor1.Value.ToString().Trim();
        model.categoryid = Convert.ToInt32(category.SelectedValue);
        // Saving replaces the add date with the current time and resets the view count to 0.
        model.adddate = System.DateTime.Now;
        model.viewnum = 0;
        // The id comes from the hidden field set in NewsBind, not from the query string.
        model.newsid = Convert.ToInt32(ID.Value);
        bll.Update(model);
        Alert.AlertMsg("修改成功!", "NewsList.aspx");
    }
}
