/*
 * Shows the recommended products with a small image beside the list. On the first load it prefixes
 * the image path with the template location and binds the product repeater from a cached query.
 * The query, the sort order and the per-row price all depend on whether a shop session exists.
 * That session's vip level selects which numbered price column is shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using LoadTemplate;
using PririVel;
using DallaVo;

public partial class Controls_RecommentProduct : System.Web.UI.UserControl
{

    /// <summary>
    /// 模板文件字符串操作类
    /// </summary>
    GetVar Vc = new GetVar();
    product pd = new product();
    grpclass gp = new grpclass();
    /// <summary>
    /// 公共类实例化
    /// </summary>
    GetPublic gb = new GetPublic();
    /// <summary>
    /// 查询条件
    /// </summary>
    public string StrTeam = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            RecommentImages();
            RecommentProductBind();
        }
    }
    /// <summary>
    /// 推荐热销产品旁边的小图片
    /// </summary>
    public void RecommentImages()
    {
        // The relative URL set in the markup is kept and prefixed with the template path from
        // GetVar.
        RecommentImage.ImageUrl = Vc.GetTem() + RecommentImage.ImageUrl;
    }
    /// <summary>
    /// 绑定数据
    /// </summary>
    public void RecommentProductBind()
    {
        DataSet ds = new DataSet();
        PririVel.config gg = new PririVel.config();
        if (SessionOprate.SessionOprate.Shop == null)
        {
           // Anonymous visitors get recommended, displayed, in-stock products with no sort order,
           // capped at the configured ProductTop count.
           StrTeam = "where recommend=1 and display=1 and depotnum>0 limit 0," + gg.GetProductTop("ProductTop") + "";
        }
        else
        {
            int vip = SessionOprate.SessionOprate.Shop.vip;
            // The price column is chosen as Price plus (vip + 2). For vip 1 the query orders by
            // Price3, highest first.
            StrTeam = "where recommend=1 and depotnum > '0' and display = 1 order by Price" + (vip + 2) + " desc limit 0," + gg.GetProductTop("ProductTop");
        }
        // Only these columns are fetched, so any column read in the item template must be in this
        // list.
        ds = pd.GetListByCache(StrTeam, "proid,ImgUrl,oldPrice,Price,keywords,introduction,name,bookid", "", "");
       
        RecommentProduct.DataSource = ds.Tables[0].DefaultView;
        RecommentProduct.DataBind();//绑定数据列表
    }
    protected void RecommentProduct_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowView = (DataRowView)e.Item.DataItem;
            Label Price = (Label)e.Item.FindControl("Price");
            Label Name = (Label)e.Item.FindControl("Name");
            // Names longer than 10 characters are cut to their first 10 plus "...", so a
            // 14-character name shows 10 characters and the dots.
            if (Name.Text.ToString().Length > 10)
            {
                Name.Text = Name.Text.Substring(0, 10) + "...";
            }
            if (SessionOprate.SessionOprate.Shop == null)
            {
                Price.Text = rowView["Price"].ToString();//价格
            }
            else
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                // This uses the same vip + 2 rule as the query, so vip 0 reads the Price2 column
                // of the row.
                Price.Text = rowView["Price" + (vip + 2)].ToString();//价格
            }        
             
        }
    }
}
