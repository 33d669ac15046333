/*
 * Admin page for adding a news item. After login, the category drop-down is filled from the
 * newclass list in descending classid order, with a placeholder whose value is "0" at the top.
 * Save_Click checks title, author, content and category in that order, shows only the first
 * failing message and returns to the page. When all checks pass it builds a LanleTec.news model
 * and hands it to bs.Add.
 */
using System;
using System.Data;
using LanleTec;
using PririVel;
using System.Web.UI;
using System.Web.UI.WebControls;
public partial class Admin_News_News_Add : System.Web.UI.Page
{
    new PririVel.newclass news = new PririVel.newclass();
    PririVel.news bs = new PririVel.news();
    PririVel.GetPublic hbpublic = new PririVel.GetPublic();
    LanleTec.news model;
    protected void Page_Load(object sender, EventArgs e)
    {
        ////=====判断是否登陆===========
        if (!hbpublic.VerifyLogin())
        {
            Alert.AlertMsg("您还没有登陆或已退出,请先登陆", "/Admin/Login.aspx");
        }
        else
        {
            if (!IsPostBack)
            {
                //绑定类别
                CategoryBind();
            }
        }
    }

    /// <summary>
    /// 绑定类别信息
    /// </summary>
    public void CategoryBind()
    {
        DataSet ds = new DataSet();
        ds = news.GetList("", "classid DESC");
        category.DataTextField = "classname";
        category.DataValueField = "classid";
        //绑定数据到Dropdownlist列表
        category.DataSource = ds.Tables[0].DefaultView;
        // The placeholder is inserted after DataBind, because binding would otherwise replace the
        // item list.
        category.DataBind();
        //插入默认项目
        category.Items.Insert(0, new System.Web.UI.WebControls.ListItem("请选择", "0"));
    }

    //===========================添加新闻========================================
    protected void Save_Click(object sender, EventArgs e)
    {
        // Trimmed input is tested, so a title made only of spaces counts as empty.
        if ((newsname.Text.ToString().Trim()) == "")
        {
            Alert.AlertRedirect("新闻标题不能为空，请填写", this.Page);
        }
        else if ((addname.Text.ToString().Trim()) == "")
        {
            Alert.AlertRedirect("新闻作者不能为空，请填写", this.Page);
        }
        else if ((FCKeditor1.Value.ToString().Trim()) == "")
        {
            Alert.AlertRedirect("新闻内容不能为空，请填写", this.Page);
        }
        else if (Convert.ToInt32(category.SelectedValue) == 0)
        {
            // Category values are converted with Convert.ToInt32, so every classid must be an
            // integer string, and "0" is kept for the placeholder.
            Alert.AlertRedirect("请选择新闻类别", this.Page);
        }
        else
        {
            model = new LanleTec.news();
            model.newsname = newsname.Text.ToString().Trim();
            model.addname = addname.Text.ToString().Trim();
            model.newscontent = FCKeditor1.Value.ToString().Trim();
            model.categoryid = Convert.ToInt32(category.SelectedValue);
            // A new item gets the server's current local time and a view count of 0.
            model.adddate = System.DateTime.Now;
            model.viewnum = 0;
            bs.Add(model);
            Alert.AlertMsg("恭喜您，添加新闻成功", "NewsList.aspx");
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
}
