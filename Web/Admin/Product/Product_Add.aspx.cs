/*
 * Handles the admin "add product" form: it fills defaults and lists on first load, then checks the
 * input and saves a new product row. Page_Load fills the attribute text boxes from ZdBll by row
 * position, binds the Pr repeater from AttBll, and fills the category and brand lists. Choosing a
 * category reloads the sub-category list, and choosing a brand copies its name into the mark box.
 * Save_Click copies the form into Mod and inserts it with productBll.Add. It then runs a second
 * UPDATE that writes the dynamic Price text boxes into the newest product row, so the insert must
 * come first.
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
using Upload;
using Alerts;

public partial class Admin_Product_Product_Add : System.Web.UI.Page
{
    ziduan ZdBll = new ziduan();
    grpclass AttBll = new grpclass();
    PririVel.category catBll = new PririVel.category();
    PririVel.sorts sortsBll = new PririVel.sorts();
    pingpai PpBll = new pingpai();
    UploadImage UploadImage = new UploadImage();
    /// <summary>
    /// Mod is filled field by field in Save_Click and passed whole to productBll.Add; every column
    /// not taken from the form is given an explicit default there.
    /// </summary>
    LanleTec.product Mod = new LanleTec.product();
    product productBll = new product();
    GetPublic GP = new GetPublic();

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!GP.VerifyLogin())
        {
            Alert.AlertMsg("登陆超时，请重新登陆", "/Admin/Login.aspx");
            return;
        }

        if (!IsPostBack)
        {

            DataSet ds = new DataSet();
            // Rows are read by position, not by ID, so the query must return at least 12 rows in a
            // fixed order; with fewer rows the indexer throws.
            ds = ZdBll.GetList("", "ID < 12");
            prename.Text = ds.Tables[0].Rows[0]["prename"].ToString();
            company.Text = ds.Tables[0].Rows[1]["company"].ToString();
            other.Text = ds.Tables[0].Rows[7]["other"].ToString();
            intro.Text = ds.Tables[0].Rows[2]["intro"].ToString();
            prosize.Text = ds.Tables[0].Rows[3]["prosize"].ToString();
            procolor.Text = ds.Tables[0].Rows[4]["procolor"].ToString();
            price.Text = ds.Tables[0].Rows[5]["price"].ToString();
            prestock.Text = ds.Tables[0].Rows[6]["prestock"].ToString();
            description.Text = ds.Tables[0].Rows[11]["description"].ToString();


            // Rows 8 and 9 both supply the "price" column, one for each of the two fixed extra
            // price labels.
            Price22.Text = ds.Tables[0].Rows[8]["price"].ToString();
            Price33.Text = ds.Tables[0].Rows[9]["price"].ToString();

            DataSet ds1 = new DataSet();
            // Save_Click loads this same AttBll list again and uses its row count to find the
            // Price0..PriceN text boxes rendered inside Pr, so the two lists must match.
            ds1 = AttBll.GetList("", "");
            Pr.DataSource = ds1;
            Pr.DataBind();



            CategoryBind();

            PinpaiBind();

        }
    }


    public void CategoryBind()
    {
        DataSet ds = new DataSet();
        ds = catBll.GetList("");

        category.DataTextField = "name";
        category.DataValueField = "ID";
        category.DataSource = ds.Tables[0].DefaultView;
        category.DataBind();
        // The placeholder is inserted after DataBind, so rebinding does not remove it; its empty
        // value is what the sub-category handler parses as 0.
        category.Items.Insert(0, new ListItem("一级分类", ""));
    }

    protected void category_SelectedIndexChanged(object sender, EventArgs e)
    {

        // The list is cleared before binding so entries from the previously chosen category do not
        // stay.
        sorts.Items.Clear();

        int i;
        // TryParse leaves i at 0 on the empty placeholder value, giving "cateid=0" instead of an
        // exception.
        int.TryParse(category.SelectedValue, out i);
        string SqlWhere = "cateid=" + i;

        DataSet ds = new DataSet();
        ds = sortsBll.GetList(SqlWhere, "id asc");


        sorts.DataTextField = "name";
        sorts.DataValueField = "id";
        sorts.DataSource = ds.Tables[0].DefaultView;
        sorts.DataBind();
    }


    public void PinpaiBind()
    {

        DataSet ds = new DataSet();
        ds = PpBll.GetList("isfb=1", "", "xuhao desc");

        Pinpai.DataTextField = "name";
        // Both text and value are the brand name, so SelectedValue is the name that ends up in
        // Mod.mark.
        Pinpai.DataValueField = "name";
        Pinpai.DataSource = ds.Tables[0].DefaultView;
        Pinpai.DataBind();
    }

    protected void Pinpai_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The chosen brand name is copied into the editable mark box, which is the field
        // Save_Click validates and saves.
        mark.Text = Pinpai.SelectedValue;
    }

    protected void Save_Click(object sender, EventArgs e)
    {



        // The checks run in order, and only the first empty field raises its alert; nothing is
        // saved unless every check passes.
        if (name.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入灯具名称", this.Page);

        }
        else if (mark.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入品牌", this.Page);

        }
        else if (grade.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入产品编码", this.Page);

        }
        else if (introduce.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入灯具简介", this.Page);

        }

        else if (size.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入商品规格", this.Page);

        }
        else if (color.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请输入商品颜色", this.Page);

        }
        else if (FCKeditor1.Value.Trim() == "")
        {
            Alert.AlertRedirect("请输入灯具详细信息", this.Page);

        }
        else if (sorts.SelectedValue.Trim() == "")
        {
            Alert.AlertRedirect("请选择灯具二级分类信息", this.Page);

        }
        else if (zhongliang.Text.Trim() == "" || price2.Text.Trim() == "" || myprice.Text.Trim() == "" || stock.Text.Trim() == "")
        {
            Alert.AlertRedirect("请输入灯具重量、价格和库存", this.Page);

        }

        else
        {

            Mod.name = name.Text.ToString().Trim();
            Mod.mark = mark.Text.ToString().Trim();
            Mod.grade = grade.Text.ToString().Trim();
            Mod.introduce = introduce.Text.ToString().Trim();
            Mod.size = size.Text.ToString().Trim();
            Mod.color = color.Text.ToString().Trim();

            Mod.detail = FCKeditor1.Value.ToString();

            // These conversions assume numeric text; Convert throws on non-numeric input, and the
            // checks above only test for empty strings.
            Mod.categoryid = Convert.ToInt16(category.SelectedValue);
            Mod.sortsid = Convert.ToInt16(sorts.SelectedValue);

            Mod.zhongliang = Convert.ToSingle(zhongliang.Text);
            Mod.price2 = Convert.ToSingle(price2.Text);
            // myprice is parsed as an integer, so input such as "12.5" fails here while zhongliang
            // and price2 accept decimals.
            Mod.myprice = Convert.ToInt32(myprice.Text);


            Mod.stock = Convert.ToInt32(stock.Text);

            Mod.photo = PhotoImage.Text.ToString().Trim();
            Mod.pic = Pic.Value.ToString().Trim();

            Mod.content = content.Value.ToString();

            // Each checkbox maps to 1 when checked and 0 otherwise.
            if (indextj.Checked == true)
            {
                Mod.indextj = 1;
            }
            else
            {
                Mod.indextj = 0;
            }

            if (iscx.Checked == true)
            {
                Mod.iscx = 1;
            }
            else
            {
                Mod.iscx = 0;
            }

            if (istj.Checked == true)
            {
                Mod.istj = 1;
            }
            else
            {
                Mod.istj = 0;
            }



            if (recommend.Checked == true)
            {
                Mod.recommend = 1;
            }
            else
            {
                Mod.recommend = 0;
            }


            // New products are always saved with isfb = 0, the same value the unpublished-products
            // list filters on.
            Mod.isfb = 0;


            //属性信息
            Mod.prename = prename.Text.ToString().Trim();
            Mod.company = company.Text.ToString().Trim();
            Mod.other = other.Text.ToString().Trim();
            Mod.intro = intro.Text.ToString().Trim();
            Mod.prosize = prosize.Text.ToString().Trim();
            Mod.procolor = procolor.Text.ToString().Trim();
            Mod.price = price.Text.ToString().Trim();
            Mod.prestock = prestock.Text.ToString().Trim();
            Mod.description = description.Text.ToString().Trim();

            // The remaining columns get fixed defaults: zero for numbers, empty strings for text,
            // and a placeholder prompt in remarks.
            Mod.adddate = System.DateTime.Now;
            Mod.addlink = "";
            Mod.amount = 0;
            Mod.discount = 0;
            Mod.graph = "";
            Mod.graph2 = "";
            Mod.link = "";
            Mod.makein = "";
            Mod.predate = "";
            Mod.pretype = "";
            Mod.price1 = 0;
            Mod.productdate = "";
            Mod.rank = 0;
            Mod.ranknum = 0;
            Mod.remarks = "--请填写灯具属性--";
            Mod.score = 0;
            Mod.sj_id = 0;
            Mod.solded = 0;
            Mod.type = "";
            Mod.viewnum = 0;
            Mod.vipprice = 0;
            Mod.wid = 0;
            Mod.zhu_id = 0;
            Mod.category = "";
            Mod.scategory = "";
            Mod.scategoryid = 0;
            Mod.sorts = "";
            Mod.ssorts = "";
            Mod.ssortsid = 0;

            // The insert must run before the UPDATE below, because that UPDATE targets the highest
            // ID in the table.
            productBll.Add(Mod);

            DataSet ds = new DataSet();
            ds = AttBll.GetList("", "");
            string SqlUpdate = "update product set ";
            int sum = ds.Tables[0].Rows.Count;
            Button btn = (Button)sender;
            // Text box Price{i} is stored in column Price{i+3}, and a comma is added after every
            // item but the last. For example, with 3 attribute rows the SQL becomes "update
            // product set Price3='a',Price4='b',Price5='c'".
            for (int i = 0; i < sum; i++)
            {
                if (i == (sum - 1))
                {
                    // Each value is HTML-encoded and any single quote is doubled before it is put
                    // inside the quoted SQL literal.
                    SqlUpdate = SqlUpdate + "Price" + (i + 3) + "='" + Server.HtmlEncode(((TextBox)btn.FindControl("Price" + i + "")).Text).Replace("'", "''") + "'";
                }
                else
                {
                    SqlUpdate = SqlUpdate + "Price" + (i + 3) + "='" + Server.HtmlEncode(((TextBox)btn.FindControl("Price" + i + "")).Text).Replace("'", "''") + "',";
                }
            }

            // The row is chosen as max(ID), meaning the row most recently added by productBll.Add
            // above.
            SqlUpdate = SqlUpdate + " where id=(select max(ID) from product)";
            productBll.Execute(SqlUpdate);
            Alert.AlertMsg("灯具信息添加成功！", "/Admin/Product/Product_List.aspx");
            return;
        }

    }
    protected void Remove_Click(object sender, EventArgs e)
    {
        // This shows the message and redirects straight to the product list without saving
        // anything.
        Alert.AlertMsg("您确认删除所有已经填写过的信息么？", "/Admin/Product/Product_List.aspx");
        return;
    }
    protected void ReturnPage_Click(object sender, EventArgs e)
    {
        Alert.ReturnPage();
    }
}
