/*
 * Admin page for editing one product, chosen by the ID query string. After a login check, the
 * first request fills the extra-field labels from the ziduan list and binds the Pr repeater to the
 * grpclass rows, each with its stored PriceN value. It also binds the category and brand lists,
 * then copies the product row into the inputs and checkboxes. Save_Click validates the inputs,
 * fills Model from the controls and calls BLL.Update, then writes the repeater values into the
 * PriceN columns with a second statement. The product id is kept in the hidden field id, and
 * Save_Click reads it from there instead of the query string.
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
public partial class Admin_Product_Product_Edit : System.Web.UI.Page
{
    PririVel.ziduan ziduanBLL = new PririVel.ziduan();
    PririVel.grpclass se = new PririVel.grpclass();
    PririVel.category cat = new PririVel.category();
    PririVel.sorts sor = new PririVel.sorts();
    PririVel.pingpai pin = new PririVel.pingpai();
    Upload.UploadImage upimg = new Upload.UploadImage();
    /// <summary>
    /// Filled only in Save_Click and passed to BLL.Update; nothing reads it on load.
    /// </summary>
    LanleTec.product Model = new LanleTec.product();
    PririVel.product BLL = new PririVel.product();
    PririVel.GetPublic pub = new PririVel.GetPublic();
    /// <summary>
    /// The login check runs on every request, postbacks included; on failure it alerts and returns
    /// before any binding or reading of ID.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //--验证管理员登陆--开始--
        if (!pub.VerifyLogin())
        {
            Alert.AlertMsg(_Strings.Strings.LoginTimeoutMessage, _Strings.Strings.LoginUrl);
            return;
        }
        //--验证管理员登陆--结束--  
        int id = Convert.ToInt32(Request.QueryString["ID"]);
        // Binding runs only on the first request, because rebinding on a postback would overwrite
        // what the user typed before Save_Click reads it.
        if (!IsPostBack)
        {
            DataSet ds1 = new DataSet();
            // Rows are read by fixed position and not in sequence (other reads row 7, intro row 2,
            // row 10 is skipped), so the list needs at least 12 rows or Rows[11] throws.
            ds1 = ziduanBLL.GetList("", "");
            prename.Text = ds1.Tables[0].Rows[0]["productmark"].ToString();
            company.Text = ds1.Tables[0].Rows[1]["productmark"].ToString();
            other.Text = ds1.Tables[0].Rows[7]["productmark"].ToString();
            intro.Text = ds1.Tables[0].Rows[2]["productmark"].ToString();
            prosize.Text = ds1.Tables[0].Rows[3]["productmark"].ToString();
            procolor.Text = ds1.Tables[0].Rows[4]["productmark"].ToString();
            price.Text = ds1.Tables[0].Rows[5]["productmark"].ToString();
            prestock.Text = ds1.Tables[0].Rows[6]["productmark"].ToString();
            description.Text = ds1.Tables[0].Rows[11]["productmark"].ToString();
            Price22.Text = ds1.Tables[0].Rows[8]["productmark"].ToString() ;
            Price33.Text = ds1.Tables[0].Rows[9]["productmark"].ToString();

            DataSet dsBD = new DataSet();
            dsBD = se.GetList("", "");
            // The extra "style" column carries each group's current price value into the repeater
            // binding.
            DataColumn dcLog = new DataColumn();
            dcLog.ColumnName = "style";
            dsBD.Tables[0].Columns.Add(dcLog);
            DataRow[] dr2 = dsBD.Tables[0].Select();
            for (int l = 0; l < dr2.Length; l++)
            {

                // Row l of the grpclass list takes its value from column "Price" + (l + 3), so
                // row 0 reads Price3 and row 1 reads Price4. Row order must match the PriceN
                // columns written in Save_Click.
                dr2[l]["style"] = pub.GetMember("select * from product where id=" + id + "", "Price" + (l + 3) + "","");

            }
            Pr.DataSource = dsBD;
            Pr.DataBind();

            // The lists are bound before the product row is read so that its own category and sort
            // can then be inserted at index 0 as the preselected items.
            CategoryBind();
            PinpaiBind();
            DataSet ds = new DataSet();
            this.id.Value = Convert.ToString(id);
            ds = BLL.GetList("*", "id=" + id + "", "");
            // With no matching row the alert is shown and every field stays unfilled.
            if (ds.Tables[0].Rows.Count == 0)
            {
                Alert.AlertMsg(_Strings.Strings.NoSuchProductMessage, _Strings.Strings.ProductListUrl);
            }
            else
            {
                // Titles are looked up separately because the product row holds only the ids; they
                // become the display text of the inserted items.
                string scategory = pub.GetMember("select title from scategory where id=" + Convert.ToInt32(ds.Tables[0].Rows[0]["scategoryid"]) + "","title","");
                string sorts = pub.GetMember("select title from sorts where id=" + Convert.ToInt32(ds.Tables[0].Rows[0]["sortsid"]) + "","title","");
                category.Items.Insert(0, new ListItem(scategory, ds.Tables[0].Rows[0]["scategoryid"].ToString()));
                this.sorts.Items.Insert(0, new ListItem(sorts, ds.Tables[0].Rows[0]["sortsid"].ToString()));
                name.Text = ds.Tables[0].Rows[0]["name"].ToString();
                mark.Text = ds.Tables[0].Rows[0]["mark"].ToString();
                grade.Text = ds.Tables[0].Rows[0]["grade"].ToString();
                introduce.Text = ds.Tables[0].Rows[0]["introduce"].ToString();
                zhongliang.Text = ds.Tables[0].Rows[0]["zhongliang"].ToString();
                size.Text = ds.Tables[0].Rows[0]["size"].ToString();
                color.Text = ds.Tables[0].Rows[0]["color"].ToString();
                price2.Text = ds.Tables[0].Rows[0]["price2"].ToString();
                myprice.Text = ds.Tables[0].Rows[0]["myprice"].ToString();
                stock.Text = ds.Tables[0].Rows[0]["stock"].ToString();
                PhotoImage.Text = ds.Tables[0].Rows[0]["photo"].ToString();
                content.Value = ds.Tables[0].Rows[0]["content"].ToString();
                FCKeditor1.Value = ds.Tables[0].Rows[0]["detail"].ToString();
                Pic.Value = ds.Tables[0].Rows[0]["pic"].ToString();
                // Each flag is stored as an int where only 1 checks the box; any other value
                // leaves it unchecked.
                if (Convert.ToInt32(ds.Tables[0].Rows[0]["recommend"]) == 1)
                {
                    recommend.Checked = true;
                }
                if (Convert.ToInt32(ds.Tables[0].Rows[0]["iscx"]) == 1)
                {
                    iscx.Checked = true;
                }

                if (Convert.ToInt32(ds.Tables[0].Rows[0]["istj"]) == 1)
                {
                    istj.Checked = true;
                }

                if (Convert.ToInt32(ds.Tables[0].Rows[0]["indextj"]) == 1)
                {
                    indextj.Checked = true;
                }
                if (Convert.ToInt32(ds.Tables[0].Rows[0]["isfb"]) == 1)
                {
                    isfb.Checked = true;
                }
            }
        }
    }
    //绑定类别信息
    public void CategoryBind()
    {
        DataSet ds = new DataSet();
        ds = cat.GetList("");
        category.DataTextField = "title";
        category.DataValueField = "id";
        category.DataSource = ds.Tables[0].DefaultView;
        category.DataBind();//绑定
        category.Items.Insert(0, new ListItem("等级", "4"));
    }
    /// <summary>
    /// Refills sorts with the rows whose categoryid equals the chosen value; the fixed top item
    /// gives categoryid=4.
    /// </summary>
    protected void category_SelectedIndexChanged(object sender,EventArgs e)
    {
        sorts.Items.Clear();
        int id = Convert.ToInt32(category.SelectedValue);
        string where = "where categoryid=" + id;
        DataSet ds = new DataSet();
        ds = sor.GetList(where, "");
        sorts.DataTextField = "title";
        sorts.DataValueField = "id";//得到一个关键值得ID
        sorts.DataSource = ds.Tables[0].DefaultView;
        sorts.DataBind();//绑定
    }
    //绑定品牌信息
    public void PinpaiBind()
    {
        DataSet ds = new DataSet();
        ds = pin.GetList("", "", "order by id desc");
        Pinpai.DataTextField = "name";
        Pinpai.DataValueField = "name";
        Pinpai.DataSource = ds.Tables[0].DefaultView;
        Pinpai.DataBind();//绑定
    }
    protected void Pinpai_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Copies the brand name into mark, which Save_Click validates and stores as Model.mark.
        mark.Text = Pinpai.SelectedValue;
    }

    /// <summary>
    /// Checks run in order and only the first empty field is reported; nothing is saved until all
    /// pass.
    /// </summary>
    protected void Save_Click(object sender, EventArgs e)
    {
        if (name.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("产品名称不能为空", this.Page);
        }
        else if (mark.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("请选择产品品牌", this.Page);
        }
        else if (grade.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("产品等级不能为空", this.Page);
        }
        else if (introduce.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("产品简介不能为空", this.Page);
        }
        else if (size.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("规格型号不能为空", this.Page);
        }
        else if (color.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("产品颜色不能为空", this.Page);
        }
        else if (FCKeditor1.Value.Trim() == "")
        {
            Alert.AlertRedirect("产品详细描述不能为空", this.Page);
        }
        else if (sorts.SelectedValue.Trim() == "")
        {
            Alert.AlertRedirect("产品所属分类不能为空", this.Page);
        }
        else if (zhongliang.Text.Trim() == "" || price2.Text.Trim() == "" || myprice.Text.Trim() == "" || stock.Text.Trim() == "")
        {
            Alert.AlertRedirect("产品重量、价格和库存不能为空", this.Page);
        }
      
        else
        {


            // The hidden field was set on first load; a request with no ID stored "0" there.
            Model.id = Convert.ToInt32(id.Value); ;
            Model.name = name.Text.ToString().Trim();
            Model.mark = mark.Text.ToString().Trim();
            Model.grade = grade.Text.ToString().Trim();
            Model.introduce = introduce.Text.ToString().Trim();
            Model.size = size.Text.ToString().Trim();
            Model.color = color.Text.ToString().Trim();
            Model.detail = FCKeditor1.Value.ToString();
            // Convert.ToInt16 throws OverflowException for ids above 32767.
            Model.categoryid = Convert.ToInt16(category.SelectedValue);
            Model.sortsid = Convert.ToInt16(sorts.SelectedValue);
            // Non-numeric text throws FormatException. myprice and stock are whole numbers, so
            // text like "12.5" also throws.
            Model.zhongliang = Convert.ToSingle(zhongliang.Text);
            Model.price2 = Convert.ToSingle(price2.Text);
            Model.myprice = Convert.ToInt32(myprice.Text);
            Model.stock = Convert.ToInt32(stock.Text);
            Model.photo = PhotoImage.Text.ToString().Trim();
            Model.pic = Pic.Value.ToString().Trim();
            Model.content = content.Value.ToString();
            
            // Checkboxes map back to the same 1/0 values that load reads.
            if (indextj.Checked)
            { Model.indextj = 1; }
            else
            { Model.indextj = 0; }
            if (iscx.Checked)
            { Model.iscx = 1; }
            else
            { Model.iscx = 0; }
            if (istj.Checked)
            { Model.istj = 1; }
            else
            { Model.istj = 0; }
            if (recommend.Checked)
            { Model.recommend = 1; }
            else
            { Model.recommend = 0; }
            if (isfb.Checked)
            { Model.isfb = 1; }
            else
            { Model.isfb = 0; }
            Model.prename = prename.Text.ToString().Trim();
            Model.company = company.Text.ToString().Trim();
            Model.other = other.Text.ToString().Trim();
            Model.intro = intro.Text.ToString().Trim();
            Model.prosize = prosize.Text.ToString().Trim();
            Model.procolor = procolor.Text.ToString().Trim();
            Model.price = price.Text.ToString().Trim();
            Model.prestock = prestock.Text.ToString().Trim();
            Model.description = description.Text.ToString().Trim();
            // adddate is set to the current time on every save, not kept from the stored row.
            Model.adddate = DateTime.Now;
            // None of the fields from here on has a control on this page, so each is set to an
            // empty string or zero before Update.
            Model.addlink = "";
            Model.amount = 0;
            Model.discount = 0;
            Model.graph = "";
            Model.graph2 = "";
            Model.link = "";
            Model.makein = "";
            Model.predate = "";
            Model.pretype = "";
            Model.price1 = 0;
            Model.productdate = "";
            Model.rank = 0;
            Model.ranknum = 0;
            Model.remarks = "";
            Model.score = 0;
            Model.sj_id = 0;
            Model.solded = 0;
            Model.type = "";
            Model.viewnum = 0;
            Model.vipprice = 0;
            Model.wid = 0;
            Model.zhu_id = 0;
            Model.category = "";
            Model.scategory = "";
            Model.scategoryid = 0;
            Model.sorts = "";
            Model.ssorts = "";
            Model.ssortsid = 0;

                // Update runs first and the PriceN statement runs separately, so a failure in the
                // second leaves the first already applied.
                BLL.Update(Model);
                DataSet dsBD = new DataSet();
                // The grpclass list is read again, and its row count decides how many repeater
                // items are looked up; if that count grows after the page was rendered,
                // FindControl returns null and the cast text access throws.
                dsBD = se.GetList("", "");
                string asc = "update product set " ;
                int bdcount = dsBD.Tables[0].Rows.Count;
                // The clicked button is used as the starting point for FindControl. The repeater's
                // generated names carry a two-digit index, e.g. "Pr$ctl00$tb" and "Pr$ctl01$tb"
                // for two rows.
                Button btn = (Button)sender;
                for (int a = 0; a < bdcount; a++)
                {
                    // Item a of the Pr repeater holds the value for column Price(a + 3), so a = 0
                    // writes Price3, matching Price3 on load.
                    string xxx = Server.HtmlEncode(((TextBox)btn.FindControl("Pr$ctl" + a.ToString("00") + "$tb")).Text.ToString());
                    if (xxx == "")
                    {
                        xxx = "";
                    }
                    // Single quotes are doubled so the value stays inside its SQL string literal.
                    xxx = xxx.Replace("'", "''");
                    // Only the last column gets no trailing comma; with two rows and id 7 the
                    // result is "update product set Price3='a',Price4='b' where id=7".
                    if (a == bdcount-1)
                        asc = asc + "Price" + (a + 3) + "='" + xxx + "'";
                    else
                        asc = asc + "Price" + (a + 3) + "='" + xxx + "',";

                }
                asc = asc + " where id=" + Model.id + "";
                BLL.Execute(asc);
                // The success message redirects to the product list.
                Alert.AlertMsg("修改产品信息成功！", "Product_List.aspx");
        }
    }
        
    
    
    /// <summary>
    /// Deletes nothing; it only shows a message and redirects to the product list.
    /// </summary>
    protected void Remove_Click(object sender, EventArgs e)
    {
        Alert.AlertMsg("此版本中无此功能！", "Product_List.aspx");
    }
    protected void ReturnPage_Click(object sender, EventArgs e)
    {
        // Leaves the page through Alert.ReturnPage without saving anything.
        Alert.ReturnPage();
    }
}
