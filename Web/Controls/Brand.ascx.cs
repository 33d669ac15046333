/*
 * Fills a brand repeater from Pingpai.GetList with three empty arguments and prefixes the brand
 * image's markup URL with GetVar.GetTem(). Both happen only on the first, non-postback load.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using PririVel;
using LoadTemplate;

public class Controls_Brand : System.Web.UI.UserControl
{
    protected Label SortName;
    protected Label SortsName;
    protected Image BrandImage;
    protected Repeater BrandList;

    pingpai Pingpai = new pingpai();
    GetVar GetVar = new GetVar();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            BrandListBind();
            BrandImageBind();
        }
    }

    /// <summary>
    /// 显示品牌图
    /// </summary>
    public void BrandImageBind()
    {
        // The result is the GetTem() text followed by the markup value. For example, a prefix "t/"
        // and "logo.gif" give "t/logo.gif".
        BrandImage.ImageUrl = GetVar.GetTem() + BrandImage.ImageUrl;
    }

    /// <summary>
    /// 品牌列表
    /// </summary>
    public void BrandListBind()
    {
        DataSet Ds = new DataSet();
        Ds = Pingpai.GetList("", "", "");
        BrandList.DataSource = Ds.Tables[0].DefaultView;
        BrandList.DataBind();
    }
}
