/*
 * Lets a logged-in admin list, add, edit and delete rows of Elmevex_Zhekou, each tying a category,
 * a grpclass row, a flag and the zhekous and jiakuan values, and pushes those values into
 * elmevex_product. Page_Load binds the DisCount list and the category and grp drop-downs once. The
 * add, single-update and update-all handlers first store the discount row and then run an UPDATE
 * on products chosen by category. With flag 7 that covers every category whose path contains the
 * category id; otherwise it covers only that exact category.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Admin_Product_Product_Discount : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// Shared by every handler; Get also does the login check, the name lookups through GetMember
    /// and the raw SQL through Execute.
    /// </summary>
    PririVel.zhekou bllzhekou = new PririVel.zhekou();
    PririVel.GetPublic Get = new PririVel.GetPublic();
    PririVel.grpclass bllgrp = new PririVel.grpclass();
    PririVel.category bllcategory = new PririVel.category();

    protected void Page_Load(object sender, EventArgs e)
    {
        // The login check runs on every request, postbacks included.
        if (Get.VerifyLogin() != true)
        {
            Alert.AlertMsg("您没有登录系统", "/Admin/Login.aspx");
        }
        else
        {
            // Binding only on the first GET keeps the DataList items and their edited text boxes
            // alive on postback, which is where the update handlers read the new values.
            if (!IsPostBack)
            {
                DiscountBind();
                CategoryBind();
                GrpclassBind();
            }
        }
    }
    public void DiscountBind()
    {
        DataSet ds = new DataSet();
        // DataKeyField "ID" lets each handler turn an item's index into the row's key through
        // DataKeys.
        ds = bllzhekou.GetList("", " order by id asc");
        DisCount.DataSource = ds.Tables[0].DefaultView;
        DisCount.DataKeyField = "ID";
        DisCount.DataBind();
    }
    public void GrpclassBind()
    {
        DataSet ds = new DataSet();
        // Both drop-downs show name and post id; Add_Click reads their SelectedValue as grp_id and
        // category_id.
        ds = bllgrp.GetList("", "");
        grp.DataTextField = "name";
        grp.DataValueField = "id";
        grp.DataSource = ds.Tables[0].DefaultView;
        grp.DataBind();
    }
    protected void Brand_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        // Deletes by the key at the clicked item's index, then rebinds the list before showing the
        // message.
        int ID = Convert.ToInt32(DisCount.DataKeys[e.Item.ItemIndex]);
        bllzhekou.Delete(ID);
        DiscountBind();
        Alert.AlertRedirect("成功删除",this.Page);

    }
    public void CategoryBind()
    {
        DataSet ds = new DataSet();
        ds = bllcategory.GetList("");
        category.DataTextField = "name";
        category.DataValueField = "id";
        category.DataSource = ds.Tables[0].DefaultView;
        category.DataBind();
    }
    protected void DisCount_UpdateCommand(object source, DataListCommandEventArgs e)
    {
        int BID = Convert.ToInt32(DisCount.DataKeys[e.Item.ItemIndex]);
        TextBox txt_zhekous = (TextBox)e.Item.FindControl("zhekous");
        double zk = Convert.ToDouble(txt_zhekous.Text);
        TextBox txt_jiakuan = (TextBox)e.Item.FindControl("jiakuan");
        double jk = Convert.ToDouble(txt_jiakuan.Text);

        Get.Execute("update Elmevex_Zhekou set zhekous=" + zk + ",jiakuan=" + jk + " where id=" + BID);
        //修改商品中的折扣价格
        DataSet ds = new DataSet();
        DataSet ds_type = new DataSet();
        // The saved row is read back by id to get grp_id, flag and category_id; Rows[0] expects
        // that row to exist.
        ds = bllzhekou.GetList("where id=" + BID + "", "");
        ds_type = bllgrp.GetList("where id=" + Convert.ToInt32(ds.Tables[0].Rows[0]["grp_id"]) + "", "");
        // Products change only when the group row exists; otherwise only the discount row was
        // saved.
        if (ds_type.Tables[0].Rows.Count > 0)
        {
            if (Convert.ToInt32(ds.Tables[0].Rows[0]["flag"]) == 7)//如果类型为部分折扣->更改某几类的商品
            {

                // discount comes from the group's zhekou column, and jifen1 and jifen2 are
                // recomputed from each product's own price and its jf1 and jf2 divided by 100.
                // With category_id 12 the pattern is '%,12,%', so any category whose path contains
                // ",12," is included.
                Get.Execute("update elmevex_product set discount=" + ds_type.Tables[0].Rows[0]["zhekou"].ToString().Trim() + "," +
                    "mks=" + Convert.ToDouble(ds.Tables[0].Rows[0]["zhekous"].ToString()) + ",mkprice=" + Convert.ToDouble(ds.Tables[0].Rows[0]["jiakuan"]) + "," +
                    "jifen1=price*(jf1/100),jifen2=price*(jf2/100) where category_id in(select id from ELMEVEX_CATEGORY where path like '%," + Convert.ToInt32(ds.Tables[0].Rows[0]["category_id"]) + ",%')");
            }
            else//更改-会员折扣-键返点系数
            {
                // Same column values, but only products whose category_id equals the row's
                // category_id.
                Get.Execute("update elmevex_product set discount=" + ds_type.Tables[0].Rows[0]["zhekou"].ToString().Trim() + "," +
                    "mks=" + Convert.ToDouble(ds.Tables[0].Rows[0]["zhekous"].ToString()) + ",mkprice=" + Convert.ToDouble(ds.Tables[0].Rows[0]["jiakuan"]) + ",jifen1=price*(jf1/100),jifen2=price*(jf2/100) where category_id=" + Convert.ToInt32(ds.Tables[0].Rows[0]["category_id"]) + "");
            }
        }

        DiscountBind();
        Alert.AlertRedirect("修改成功", this.Page);

    }
    protected void UpdateAll_Click(object sender, EventArgs e)
    {
        // The first pass stores every visible row; a non-numeric entry throws partway, leaving the
        // earlier rows already saved.
        for (int j = 0; j < DisCount.Items.Count; j++)
        {
            int BID = (int)(DisCount.DataKeys[DisCount.Items[j].ItemIndex]);
            TextBox txt_zhekous = (TextBox)(DisCount.Items[j].FindControl("zhekous"));
            TextBox txt_jiakuan = (TextBox)(DisCount.Items[j].FindControl("jiakuan"));
            Get.Execute("update Elmevex_Zhekou set zhekous=" + Convert.ToDouble(txt_zhekous.Text) + ",jiakuan=" + Convert.ToDouble(txt_jiakuan.Text) + " where id=" + BID);
        }

        //修改商品中的折扣价格
        DataSet ds = new DataSet();
        DataSet ds_type = new DataSet();
        // The second pass reloads all discount rows and reapplies each one to products in list
        // order, so where two rows reach the same products, the later row's values stay.
        ds = bllzhekou.GetList("", "");
        if (ds.Tables[0].Rows.Count > 0)
        {

            foreach(DataRow dr in ds.Tables[0].Rows)
            {
                ds_type = bllgrp.GetList("where id=" + Convert.ToInt32(dr["grp_id"]) + "", "");
                if (ds_type.Tables[0].Rows.Count > 0)
                {
                    if (Convert.ToInt32(dr["flag"]) == 7)//如果类型为部分折扣->更改某几类的商品
                    {

                        Get.Execute("update elmevex_product set discount=" + ds_type.Tables[0].Rows[0]["zhekou"].ToString().Trim() + "," +
                            "mks=" + Convert.ToDouble(dr["zhekous"].ToString()) + ",mkprice=" + Convert.ToDouble(dr["jiakuan"]) + "," +
                            "jifen1=price*(jf1/100),jifen2=price*(jf2/100) where category_id in(select id from ELMEVEX_CATEGORY where path like '%," + Convert.ToInt32(dr["category_id"]) + ",%')");
                    }
                    else//更改-会员折扣-键返点系数
                    {
                        Get.Execute("update elmevex_product set discount=" + ds_type.Tables[0].Rows[0]["zhekou"].ToString().Trim() + "," +
                            "mks=" + Convert.ToDouble(dr["zhekous"].ToString()) + ",mkprice=" + Convert.ToDouble(dr["jiakuan"]) + ",jifen1=price*(jf1/100),jifen2=price*(jf2/100) where category_id=" + Convert.ToInt32(dr["category_id"]) + "");
                    }
                }
            }
        }

        DiscountBind();
        Alert.AlertRedirect("修改成功", this.Page);
    }
    protected void Add_Click(object sender, EventArgs e)
    {
        // Both fields are required; an empty one only shows the alert, and nothing is added.
        if (zhekous.Text.ToString().Trim() == "")
        {
            Alert.AlertRedirect("商品折扣不能为空", this.Page);
        }
        else
        {
            if (jiakuan.Text.ToString().Trim() == "")
            {
                Alert.AlertRedirect("加减折扣不能为空", this.Page);
            }
            else
            {
                LanleTec.zhekou model = new LanleTec.zhekou();
                model.category_id = Convert.ToInt32(category.SelectedValue);
                model.grp_id = Convert.ToInt32(grp.SelectedValue);
                model.zhekous = zhekous.Text;
                model.jiakuan = Convert.ToInt32(jiakuan.Text);
                model.flag = Convert.ToInt32(type.SelectedValue);
                bllzhekou.Add(model);

                if (Convert.ToInt32(type.SelectedValue) == 7)
                {
                    // Unlike the update handlers, discount here is the group's "code" value
                    // fetched with GetMember rather than its zhekou column.
                    Get.Execute("update elmevex_product set discount=" + Get.GetMember("id=" + Convert.ToInt32(grp.SelectedValue), "code", "grpclass") + "," +
                        "mks=" + Convert.ToDouble(zhekous.Text) + ",mkprice=" + Convert.ToDouble(jiakuan.Text) + "," +
                        "jifen1=price*(jf1/100),jifen2=price*(jf2/100) where category_id in(select id from ELMEVEX_CATEGORY where path like '%," + Convert.ToInt32(category.SelectedValue) + ",%')");
                }
                else
                {
                    Get.Execute("update elmevex_product set discount=" + Get.GetMember("id=" + Convert.ToInt32(grp.SelectedValue), "code", "grpclass") + "," +
                        "mks=" + Convert.ToDouble(zhekous.Text) + ",mkprice=" + Convert.ToDouble(jiakuan.Text) + ",jifen1=price*(jf1/100),jifen2=price*(jf2/100) where category_id=" + Convert.ToInt32(category.SelectedValue) + "");
                }
                // Sends the browser back to the page as a fresh GET, so Page_Load rebinds and
                // shows the new row.
                Alert.AlertMsg("新增成功","Product_Discount.aspx");
            }
        }
    }
    protected void DisCount_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        // Header, footer and separator items carry no DataItem, so only data rows get the lookups;
        // each row costs two GetMember queries, turning category_id and grp_id into names.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lab_id = (Label)e.Item.FindControl("labclass");
            DataRowView data_category = (DataRowView)e.Item.DataItem;
            string cname = Get.GetMember("id=" + Convert.ToInt32(data_category["category_id"]), "name", "category");
            lab_id.Text = cname;

            Label lab_grp = (Label)e.Item.FindControl("labgrpclass");
            string gname = Get.GetMember("id=" + Convert.ToInt32(data_category["grp_id"]), "name", "grpclass");
            lab_grp.Text = gname;
        }

    }
}
