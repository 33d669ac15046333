/*
 * Shows one of four product listings, chosen by the name of the requesting page. The last URL
 * segment, with ".aspx" removed, picks the heading texts and the product flag column to filter on.
 * The filtered rows come from product.GetListByCache and are paged through a PagedDataSource
 * driven by the Pager control. As each row binds, it gets a shortened name, a price that depends
 * on the shopper's VIP grade, and size and color drop-downs built from slash-separated fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PririVel;
using SessionOprate;
using Wuqi.Webdiyer;
using LoadTemplate;


public partial class Controls_SoldOut : System.Web.UI.UserControl
{
    private product bll = new product();
    private PririVel.GetPublic bll_public = new PririVel.GetPublic();
    private PririVel.grpclass bll_grpc = new PririVel.grpclass();
    private GetVar bll_ur = new GetVar();
    public string FileName = "";
    public string StrWhere = "";
    private orders bll_order = new orders();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Example: a URL ending in /Special.aspx splits to a last segment "Special.aspx", which
        // becomes "Special". A query string stays attached, so Special.aspx?id=1 becomes
        // "Special?id=1", which matches no case below.
        FileName = Request.Url.ToString().Trim();
        string[] arrtmp = FileName.Split('/');
        FileName = arrtmp[arrtmp.Length - 1].ToString();
        FileName = FileName.Replace(".aspx", "");
        if (!IsPostBack)
        {
            ProImageBind(FileName);
            ProListBind(FileName);
        }
    }

    public void ProImageBind(string FileName)
    {
        // An unmatched name leaves both labels with their markup text; the image is prefixed in
        // every case.
        switch (FileName)
        {
            case "NewsProduct":
                SortName.Text = "新品上架";
                SortsName.Text = "NEW ARRIVAL";
                break;
            case "Special":
                SortName.Text = "特价专区";
                SortsName.Text = "SPECIAL PRICE";
                break;
            case "Recommend":
                SortName.Text = "本店推荐";
                SortsName.Text = "RECOMMENDED";
                break;
            case "SoldOut":
                SortName.Text = "清仓促销";
                SortsName.Text = "SALE PROMOTION";
                break;
        }

        ProImage.ImageUrl = bll_ur.GetTem() + ProImage.ImageUrl;
    }


    public void ProListBind(string FileName)
    {
        // StrWhere keeps its empty default when the name matches no case.
        switch (FileName)
        {
            case "NewsProduct":
                StrWhere = "isnewpro=1";
                break;
            case "Special":
                StrWhere = "isbargainnpro=1";
                break;
            case "Recommend":
                StrWhere = "isrecommend=1";
                break;
            case "SoldOut":
                StrWhere = "isclearance=1";
                break;
        }

        DataSet ds = new DataSet();
        ds = bll.GetListByCache(StrWhere, FileName, "proname,proimg,price,prouse,proid,proname,procolor", "addtime desc");
        // RecordCount takes the full row count so the pager can work out the number of pages. The
        // pager counts pages from 1 and PagedDataSource from 0, hence the minus one: pager page 2
        // shows rows PageSize to 2*PageSize-1.
        Pager.RecordCount = ds.Tables[0].Rows.Count;
        PagedDataSource pds = new PagedDataSource();
        pds.DataSource = ds.Tables[0].DefaultView;
        pds.AllowPaging = true;
        pds.CurrentPageIndex = Pager.CurrentPageIndex - 1;
        pds.PageSize = Pager.PageSize;
        ProductList.DataSource = pds;
        ProductList.DataBind();
    }

    protected void Pager_PageChanged(object sender, EventArgs e)
    {
        // Rebinds from scratch with FileName, which Page_Load computes again on every request,
        // postbacks included.
        ProListBind(FileName);
    }
    protected void ProductList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rowv = (DataRowView)e.Item.DataItem;
            Label LabelPrice = (Label)e.Item.FindControl("Price");

            Label LabelProName = (Label)e.Item.FindControl("ProName");
            // A name longer than 10 characters is cut: a 14-character name shows its first 10
            // characters plus "...", 13 characters in all.
            if (LabelProName.Text.ToString().Length > 10)
            {
                LabelProName.Text = LabelProName.Text.Substring(0, 10) + "...";
            }

            // Anonymous shoppers, and members whose vip grade has no entry in grpclass, see the
            // base price column.
            if (SessionOprate.SessionOprate.Shop == null)
            {
                LabelPrice.Text = rowv["price"].ToString();
            }
            else
            {
                int vip = SessionOprate.SessionOprate.Shop.vip;
                bool ishave = bll_grpc.ExistsGrade(vip);
                if (ishave == false)
                {
                    LabelPrice.Text = rowv["price"].ToString();
                }
                else
                {
                    // Graded members get their price from the column named price plus (vip + 2),
                    // so vip 1 reads price3 and vip 2 reads price4. The row is looked up by
                    // product name, with quotes doubled.
                    LabelPrice.Text = bll_public.GetMember("a.proname='" + rowv["proname"].ToString().Replace("'", "''") + "'", "price" + (vip + 2), "product a");
                }
            }

            DropDownList ddl_size = (DropDownList)e.Item.FindControl("ddl_size");
            string proSize = rowv["prouse"].ToString();
            // Sizes are stored slash-separated: "S/M/L" yields three items inserted at positions
            // 0, 1 and 2, ahead of any items declared in markup. An empty field still yields one
            // empty item.
            string[] sArry = proSize.Split('/');
            for (int i = 0; i < sArry.Length; i++)
            {
                ddl_size.Items.Insert(i, new ListItem(sArry[i], sArry[i]));
            }

            DropDownList ddl_color = (DropDownList)e.Item.FindControl("ddl_color");
            string procolor = rowv["procolor"].ToString();
            // Colors use the same slash-separated layout and insertion order as sizes.
            string[] strArry = procolor.Split('/');
            for (int i = 0; i < strArry.Length; i++)
            {
                ddl_color.Items.Insert(i, new ListItem(strArry[i], strArry[i]));
            }
        }
    }
}
