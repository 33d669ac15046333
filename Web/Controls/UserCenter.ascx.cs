/*
 * Builds the member centre by picking a child control from the x query-string value and adding it
 * to the UserCenter container. This runs on every request, postbacks included, because controls
 * added at run time must be created again each time for their events and view state to work. A
 * value that matches no case adds nothing, which leaves the container empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Controls_UserCenter : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an x parameter the indexer returns null and ToString throws a
        // NullReferenceException, so every link to this page must carry x, for example
        // UserCenter.aspx?x=profile.
        string f = Request.QueryString["x"].ToString();
        switch (f)
        {
            case "profile":
                Control ProfileUser = this.LoadControl("~/Controls/Material.ascx");
                UserCenter.Controls.Add(ProfileUser);
                break;
            case "password":
                Control PasswordUser = this.LoadControl("~/Controls/UpdatePassWord.ascx");
                UserCenter.Controls.Add(PasswordUser);
                break;
            case "newgoods":
                Control NewGoodsUser = this.ParseControl("Controls/NewGoods.ascx");
                UserCenter.Controls.Add(NewGoodsUser);
                break;
            // SoldOut picks its listing from the page name in the URL. Hosted here, that name is
            // UserCenter followed by its query string, which matches none of its four listings.
            case "soldout":
                Control SoldOutUser = this.LoadControl("~/Controls/SoldOut.ascx");
                UserCenter.Controls.Add(SoldOutUser);
                break;
            case "inshop":
                Control InShopUser = this.ParseControl("Controls/InShop.ascx");
                UserCenter.Controls.Add(InShopUser);
                break;
            case "deposit":
                Control DepositUser = this.ParseControl("Controls/Deposit.ascx");
                UserCenter.Controls.Add(DepositUser);
                break;
            case "mydeposit":
                Control MyDepositUser = this.LoadControl("~/Controls/MyDepost.ascx");
                UserCenter.Controls.Add(MyDepositUser);
                break;
            case "collection":
                Control CollectionUser = this.ParseControl("Controls/MyCollection.ascx");
                UserCenter.Controls.Add(CollectionUser);
                break;
            case "suggest":
                Control SuggestUser = this.ParseControl("Controls/MySuggest.ascx");
                UserCenter.Controls.Add(SuggestUser);
                break;
            case "addsuggest":
                Control AddSuggestUser = this.ParseControl("Controls/AddSuggest.ascx");
                UserCenter.Controls.Add(AddSuggestUser);
                break;
            // chanepwd is a second key for the same password control that "password" loads.
            case "chanepwd":
                Control UserPassword = this.LoadControl("~/Controls/UpdatePassWord.ascx");
                UserCenter.Controls.Add(UserPassword);
                break;
            case "order":
                Control Order = this.LoadControl("~/Controls/MyOrderList.ascx");
                UserCenter.Controls.Add(Order);
                break;
        }
    }
}
