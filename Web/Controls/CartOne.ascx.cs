/*
 * Shows the logged-in member's shopping cart in a DataList, priced at VIP prices, and lets the
 * member change quantities, delete one line or clear the cart. Page_Load sends anonymous visitors
 * to Login.aspx. On first load it reads the template path into Address, binds the cart and
 * prefixes the button images. ShowCartBind looks up the member's id and discount, binds the
 * matching rows keyed on ID, then calls TotalPrice to fill the summary labels. Binding raises
 * ShowCart_ItemDataBound once per row, and that handler reads Address, so every handler that
 * rebinds sets Address first.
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

public partial class Controls_CartOne : System.Web.UI.UserControl
{
    PririVel.GetPublic bll = new PririVel.GetPublic();
    PririVel.orders oders = new PririVel.orders();
    PririVel.grpclass sortbll = new PririVel.grpclass();
    /// <summary>
    /// Filled from the session on every request once the login check passes.
    /// </summary>
    public string UserName = "";
    /// <summary>
    /// Template path prefix for image URLs; empty until GetTem is called in the current request.
    /// </summary>
    public string Address = "";
    LoadTemplate.GetVar mythz = new LoadTemplate.GetVar();//取得模版路径

    protected void Page_Load(object sender, EventArgs e)
    {
        if (bll.VerifyUserLogin())
        {
            UserName = SessionOprate.SessionOprate.Shop.username;  //获取当前登陆用户
        }
        else
        {
            // Stores the requested URL in session under FromURL before redirecting to the login
            // page.
            Session["FromURL"] = Request.RawUrl;
            Response.Redirect("Login.aspx");//转移链接          
            Response.End();
        }
        if (!IsPostBack)
        {
            Address = mythz.GetTem();
            ShowCartBind(UserName);
            ImageBind();
        }
    }
    public void ImageBind()
    {
        continu.ImageUrl = Address + continu.ImageUrl;
        checkout.ImageUrl = Address + checkout.ImageUrl;
    }
    public void ShowCartBind(string UserName)
    {
        // Doubles single quotes so the name can sit inside the quoted SQL literals below; a null
        // name becomes an empty string.
        string safeName = (UserName ?? "").Replace("'", "''");
        string MemberId = bll.GetMember("select id from member where username='" + safeName + "'", "id", "no");
        string dprice = bll.GetMember("select discount from member where username='" + safeName + "'", "discount", "no");
        DataSet ThisDs = new DataSet();
        // Filters on the member's id; the second argument carries the discount condition and
        // orders newest ID first.
        ThisDs = oders.GetList("UserID=" + MemberId, "discount=" + dprice + " order by ID desc");
        ShowCart.DataSource = ThisDs.Tables[0].DefaultView;
        // Keying on ID lets the click and delete handlers recover each cart row's id from DataKeys
        // by item index.
        ShowCart.DataKeyField = "ID";
        ShowCart.DataBind();
        TotalPrice(ThisDs);
    }
    //总价格
    public void TotalPrice(DataSet Ds)
    {
        float price = 0;
        float dprice = 0;
        float spare = 0;
        double percentspare = 0;
        if (Ds.Tables[0].Rows.Count > 0)
        {
            foreach (DataRow dr in Ds.Tables[0].Rows)
            {
                // dprice sums quantity × VIP price and price sums quantity × market price, e.g. 2
                // units at VIP 8.5 and market 10 add 17 and 20.
                dprice += Convert.ToInt32(dr["userbuy"]) * bll.GetVipPrice(Convert.ToInt32(dr["SortID"]));
                price += Convert.ToInt32(dr["userbuy"]) * Convert.ToSingle(bll.GetMember("select marketprice from product where ID=" + dr["SortID"] + "", "marketprice", "no"));
            }
        }
        realTotal.Text = Convert.ToString(dprice);
        totalPrice.Text = Convert.ToString(price);
        spare = price - dprice;
        totalSpare.Text = Convert.ToString(spare);
        // With the totals above, spare is 3 and the percentage is 15.00; an empty cart leaves
        // price at 0, so the percentage is set to 0 instead of dividing.
        percentspare = price != 0 ? Convert.ToDouble(spare / price) * 100 : 0;
        percentSpare.Text = percentspare.ToString("F2");
    }
    protected void ShowCart_ItemDataBound(object sender, DataListItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataSet ThisDs = new DataSet();
            DataRowView Item = (DataRowView)e.Item.DataItem;
            ThisDs = bll.GetList("select * from product where ID=" + Item["SortID"] + "");
            HyperLink Titel = (HyperLink)e.Item.FindControl("Titel");
            Titel.NavigateUrl = "~/Product.aspx?ID=" + Item["SortID"].ToString();
            //价格
            Label name = (Label)e.Item.FindControl("name");
            Label imgurlone = (Label)e.Item.FindControl("imgurlone");
            Label Price = (Label)e.Item.FindControl("Price");
            Label Total = (Label)e.Item.FindControl("Total");
            // The Total label's template text is read as the quantity before it is overwritten
            // with the line total.
            string CanShu = Total.Text.ToString().Trim();
            float VipPrice = bll.GetVipPrice(Convert.ToInt32(Item["SortID"]));
            if (ThisDs.Tables[0].Rows.Count > 0)
            {
                name.Text = ThisDs.Tables[0].Rows[0]["name"].ToString();
                imgurlone.Text = ThisDs.Tables[0].Rows[0]["imgurlone"].ToString();
                Price.Text = Convert.ToString(VipPrice);
                Total.Text = Convert.ToString(Convert.ToInt32(CanShu) * VipPrice);
            }
            else
            {
                imgurlone.Text = "";
                // Placeholder shown when the product row no longer exists.
                name.Text = "产品被删除";
                Price.Text = "0";
                Total.Text = "0";
            }
            // These assignments run after either branch, so the VIP price and quantity × VIP price
            // are what finally display.
            Price.Text = Convert.ToString(VipPrice);
            Total.Text = Convert.ToString(Convert.ToInt32(CanShu) * VipPrice);
            //删除
            ImageButton Del = (ImageButton)e.Item.FindControl("Del");
            Del.ImageUrl = Address + Del.ImageUrl;
            Label SortAttrOne = (Label)e.Item.FindControl("SortAttrOne");
            Label SortAttrTwo = (Label)e.Item.FindControl("SortAttrTwo");
            // attr is comma-separated and must have at least two parts; for "a,b", SortAttrOne
            // shows "b" and SortAttrTwo shows "a".
            string SortAttr = Item["attr"].ToString();
            string[] sattr = SortAttr.Split(',');
            SortAttrOne.Text = sattr[1].ToString();
            SortAttrTwo.Text = sattr[0].ToString();
       
        }
    }
    protected void Clear_Click(object sender, EventArgs e)
    {
        foreach (DataListItem myItem in ShowCart.Items)
        {
            // The cast needs the ID key column to hold int values.
            int myid = (int)ShowCart.DataKeys[myItem.ItemIndex];
            oders.Delete(myid);
        }
        Alert.AlertMsg("清空成功！", "Default.aspx");
    }
    protected void Update_Click(object sender, EventArgs e)
    {
        foreach (DataListItem myItem in ShowCart.Items)
        {
            TextBox quantity = (TextBox)myItem.FindControl("userbuy");
            // All quantities are checked before any update, so one value below 1 stops the whole
            // update; non-numeric text makes Convert.ToInt32 throw.
            if (Convert.ToInt32(quantity.Text.ToString()) < 1)
            {
                Alert.AlertRedirect("购买数量必须大于零！", this.Page);
                return;
            }
        }
        foreach (DataListItem myItem in ShowCart.Items)
        {
            int myid = (int)ShowCart.DataKeys[myItem.ItemIndex];
            TextBox userbuy = (TextBox)myItem.FindControl("userbuy");
            HiddenField PID = (HiddenField)myItem.FindControl("PID");
            float VipPrice = bll.GetVipPrice(Convert.ToInt32(PID.Value));
            // Writes the new quantity and a recomputed total, e.g. 3 units at VIP price 8.5 store
            // total 25.5.
            bll.Execute("update cart set userbuy='" + Convert.ToInt32(userbuy.Text.ToString()) + "',total='" + Convert.ToString(VipPrice * Convert.ToInt32(userbuy.Text)) + "' where id=" + myid + "");
        }
        // Address is empty on postbacks because Page_Load sets it only on first load, so it is
        // reloaded before rebinding.
        Address = mythz.GetTem();
        ShowCartBind(UserName);
        Alert.AlertRedirect("购物车更新成功！", this.Page);//更新成功跳转页面
    }
    protected void ShowCart_DeleteCommand(object source, DataListCommandEventArgs e)
    {
        int id = Convert.ToInt32(ShowCart.DataKeys[e.Item.ItemIndex]);
        oders.Delete(id);
        Address = mythz.GetTem();
        ShowCartBind(UserName);
        Alert.AlertRedirect("删除成功！", this.Page);//删除成功跳转页面
    }
}
