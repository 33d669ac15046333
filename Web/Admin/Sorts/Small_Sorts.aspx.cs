/*
 * Lets a logged-in administrator list, add, edit and delete small sorts under a section chosen in
 * the Category dropdown. The page object is rebuilt on every request, so SqlStrWhere starts empty
 * each time; each handler rebuilds the filter from the dropdown before rebinding the SmallSort
 * DataList. Add and edit take the section from hidden fields rather than from the dropdown. Every
 * change is followed by a rebind, a regeneration of the sort HTML through CreateHtml, and an alert
 * that redirects back with if_1=3.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Alerts;
using PririVel;
using LanleTec;
using LoadTemplate;
public partial class Admin_Sorts_Small_Sorts : System.Web.UI.Page
{
    PririVel.category categoryBll = new PririVel.category();
    PririVel.sorts sortsbll = new PririVel.sorts();
    CreateHtml createHand = new CreateHtml();
    LanleTec.sorts sortsModel;
    /// <summary>
    /// Holds the where clause passed to SmallSortBind; only the handlers set it, so the first load
    /// passes its initial value unchanged.
    /// </summary>
    public string SqlStrWhere = "";
    GetPublic getP = new GetPublic();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!getP.VerifyLogin())
        {
            Alert.AlertMsg("您还没有登录,请登录", "../../Admin/Login.aspx");
        }
        else
        {
            // Binding runs only on the first request; rebinding the dropdown on a postback would
            // reset its selection before Category_SelectedIndexChanged reads it.
            if (!IsPostBack)
            {
                SmallSortBind(this.SqlStrWhere);
                CategoryBind();
            }
        }
    }
    /// <summary>
    /// 绑定栏目类别
    /// </summary>
    public void CategoryBind()
    {
        DataSet dsst = new DataSet();
        dsst = categoryBll.GetList("");
        this.Category.DataTextField = "category";
        this.Category.DataValueField = "categoryID";
        this.Category.DataSource = dsst.Tables[0].DefaultView;
        this.Category.DataBind();
        // The "全部" entry with value 0 is inserted after DataBind so it stays at the top;
        // Category_SelectedIndexChanged treats 0 as no section chosen.
        this.Category.Items.Insert(0, new ListItem("全部", "0"));
    }
    /// <summary>
    /// 绑定小分类
    /// </summary>
    /// <param name="SqlWhere">SQL条件</param>
    public void SmallSortBind(string SqlWhere)
    {
        DataSet dsst = new DataSet();
        dsst = sortsbll.GetList(SqlWhere, "sortsorder");
        SmallSort.DataSource = dsst.Tables[0].DefaultView;
        // DataKeyField fills SmallSort.DataKeys with each row's sortsid in item order, which the
        // update and delete handlers index by ItemIndex.
        SmallSort.DataKeyField = "sortsid";
        SmallSort.DataBind();
    }
    protected void Category_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Convert.ToInt32(Category.SelectedValue) == 0)
        {
            Alert.AlertRedirect("请选择栏目", this.Page);
        }
        Cate.Text = Category.SelectedItem.Text;//记住类别;提交时使用方便就不会被上面控件改变.
        categoryid.Value = Category.SelectedValue;//记住类别ID.
        // Convert.ToInt32 parses the posted value, so only an integer is appended; a selected
        // value of "5" gives "categoryid=5".
        this.SqlStrWhere = "categoryid=" + Convert.ToInt32(Category.SelectedValue);
        SmallSortBind(this.SqlStrWhere);



    }
    protected void SmallSort_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int sortsid = Convert.ToInt32(SmallSort.DataKeys[e.Item.ItemIndex]);
        TextBox sortTxt = (TextBox)e.Item.FindControl("sortTxt");
        TextBox sortssort = (TextBox)e.Item.FindControl("sortssort");
        sortsModel = new LanleTec.sorts();
        sortsModel.sortsid = sortsid;
        sortsModel.sort = sortTxt.Text.ToString().Trim();
        // Convert.ToInt16 throws on non-numeric text or on values outside -32768 to 32767.
        sortsModel.sortsorder = Convert.ToInt16(sortssort.Text);
        sortsModel.first = "";
        // The row keeps its own category, whichever the dropdown shows.
        sortsModel.categoryid = Convert.ToInt32(((HiddenField)e.Item.FindControl("sortsCategory")).Value);
        sortsbll.Update(sortsModel);

        // SqlStrWhere is empty again on this request, so the filter is rebuilt from the dropdown
        // to redisplay the section that is still selected.
        this.SqlStrWhere = "categoryid=" + Convert.ToInt32(Category.SelectedValue);
        SmallSortBind(this.SqlStrWhere);
        // Regenerates the sort HTML from the current template so it reflects the row just saved.
        createHand.CreateSortHtml(new GetVar().GetTem(), "SmallSort");
        Alert.AlertMsg("修改成功", "../../Admin/Sorts/Small_Sorts.aspx?if_1=3");
    }

    protected void SmallSort_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        // The key is read before the delete, while DataKeys still matches the item the command
        // came from.
        int sortsid = Convert.ToInt32(SmallSort.DataKeys[e.Item.ItemIndex]);
        sortsbll.Delete(sortsid);

        this.SqlStrWhere = "categoryid=" + Convert.ToInt32(Category.SelectedValue);
        SmallSortBind(this.SqlStrWhere);
        createHand.CreateSortHtml(new GetVar().GetTem(), "SmallSort");
        Alert.AlertMsg("删除成功", "../../Admin/Sorts/Small_Sorts.aspx?if_1=3");

    }
    protected void Update_Click(object sender, EventArgs e)
    {
        sortsModel = new LanleTec.sorts();
        sortsModel.sort = sort.Text.ToString().Trim();
        // This conversion runs before the section check below, so invalid order text throws even
        // when no section has been chosen.
        sortsModel.sortsorder = Convert.ToInt16(sortsorder.Text);
        sortsModel.first = "";
        // The hidden field is empty when no section has been chosen on this page.
        if (this.categoryid.Value == "")
        {
            Alert.AlertRedirect("请选择栏目", this.Page);
            return;
        }
        // categoryid.Value is set only in Category_SelectedIndexChanged, so a new sort goes to the
        // section last picked in the dropdown.
        sortsModel.categoryid = Convert.ToInt32(this.categoryid.Value);
        sortsbll.Add(sortsModel);
        this.SqlStrWhere = "categoryid=" + Convert.ToInt32(Category.SelectedValue);
        SmallSortBind(this.SqlStrWhere);
        createHand.CreateSortHtml(new GetVar().GetTem(), "SmallSort");
        Alert.AlertMsg("添加成功", "../../Admin/Sorts/Small_Sorts.aspx?if_1=3");
    }
}
