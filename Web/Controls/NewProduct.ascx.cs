/*
 * Lists new products with a price that depends on the shopper's member grade. On the first load
 * NewImage prefixes the template path to the "more" image, and NewProductBind builds a condition
 * that differs for guests and members. NewProductBind then passes that condition to GetListByCache
 * under the name "newproduct" and binds the rows. NewProduct_ItemDataBound shortens names and
 * picks the price column for each row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SessionOprate;

public partial class Controls_NewProduct : System.Web.UI.UserControl
{
    LoadTemplate.GetVar getvar = new LoadTemplate.GetVar();
    PririVel.product pro = new PririVel.product();
    PririVel.grpclass gr = new PririVel.grpclass();
    PririVel.GetPublic gpublic = new PririVel.GetPublic();
    public string StrTeam = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {        
            // Runs only on the first load because ImageUrl is kept in view state, and prefixing it
            // again on a postback would add the path twice.
            NewImage();
            NewProductBind();
        }
    }

    public void NewImage()
    {
        NewMore.ImageUrl = getvar.GetTem() + NewMore.ImageUrl;
    }

    public void NewProductBind()
    {
        DataSet ds = new DataSet();
        DallaVo.config con = new DallaVo.config();
        if (SessionOprate.SessionOprate.Shop == null)
        {          
            // A row is listed if its id is not the highest id among products matching
            // GetProductTop("m"), or if it has the highest Webshow value.
            StrTeam = "id!=(select max(id) from product where " + con.GetProductTop("m").ToString() + ") or Webshow=(select max(Webshow) from product)";
        }
        else
        {
            int vip = SessionOprate.SessionOprate.Shop.vip;
            // Members get the same test, but the highest Webshow is taken only among products
            // whose grade price column is above 0; for example, vip 0 checks Price2.
            StrTeam = "id!=(select max(id) from product where " + con.GetProductTop("m").ToString() + ") or Webshow=(select max(Webshow) from product where Price" + (vip + 2) + ">0)";
        }
        ds = pro.GetListByCache(StrTeam, "newproduct", "*", "");
        NewProduct.DataSource = ds.Tables[0].DefaultView;
        NewProduct.DataBind();
    }

    protected void NewProduct_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            Label lbprice = (Label)e.Item.FindControl("Price");
            Label lbproname = (Label)e.Item.FindControl("lbproname");
            // A name longer than 10 characters keeps its first 10 and gains "...".
            if (lbproname.Text.ToString().Length > 10)
            {
                lbproname.Text = lbproname.Text.Substring(0, 10) + "...";
            }

            if (SessionOprate.SessionOprate.Shop == null)
            {
                lbprice.Text = rowv["Price"].ToString();         
            }
            else
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                // Members read the grade column straight from the product row; for example, vip 3
                // reads Price5. There is no ExistsGrade check here.
                lbprice.Text = rowv["Price" + (vip + 2)].ToString();
            }
        }
    }
}
