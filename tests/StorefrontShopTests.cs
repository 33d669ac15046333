using System.Text.RegularExpressions;

namespace Shop.Tests;

/// <summary>Storefront: categories, products, search, notices, messages, cart and checkout.</summary>
public class StorefrontShopTests
{
    static string Alert(string text) => "alert('" + text + "')";

    /// <summary>The name prefix ("List$ctl01") of the list item whose hidden field holds the value.</summary>
    static string Row(string page, string hidden, string value)
    {
        Match m = Regex.Match(page, "name=\"([^\"]+\\$ctl\\d+)\\$" + hidden + "\" value=\"" + value + "\"");
        Assert.True(m.Success, "no list item holds " + value);
        return m.Groups[1].Value;
    }

    /// <summary>A new member (grade 1, so prices Price3; password 123456) whose cart is his id, listed after the seeded ones.</summary>
    static (Site site, string id) Member(string name)
    {
        Site.Sql("insert into [user] (username, password, vip, realname, adddate, actiondate) values ('" + name + "', 'E10ADC3949BA59ABBE56E057F20F883E', 1, '测试', '2025-01-01', '2025-01-01')");
        return (new Site().AsMember(name), Site.Sql("select id from [user] where username='" + name + "'"));
    }

    static string Lines(string name) => Site.Sql("select group_concat(bianhao || ':' || number || ':' || color || ':' || price || ':' || state, ' ') from orders where username='" + name + "'");

    [Fact]
    public async Task CategoryProductPutIntoTheCartIsInTheCart()
    {
        var (site, id) = Member("shop_cat");
        string page = await site.Get("Category.aspx?id=2");
        Assert.Contains("<a id=\"Category_ClassName\">台灯</a>", page);
        Assert.DoesNotContain("中式吊灯B", page);
        string row = Row(page, "HiddenID", "3");
        page = await site.Submit("Category.aspx?id=2", page, row + "$ddlSize", "40cm", row + "$ddlColor", "白色", row + "$txtqty", "2", row + "$CarBuy", "加入购物车");
        Assert.EndsWith("/ShoppingCart.aspx", site.Location.AbsolutePath);
        Assert.Equal("3:2:40cm/白色:189.0:0", Lines("shop_cat"));
        Assert.Equal(id, Site.Sql("select DetailID from orders where username='shop_cat'"));
        Assert.Contains("护眼台灯C3", page);
        page = await site.Get("Category.aspx?id=2");
        page = await site.Submit("Category.aspx?id=2", page, row + "$ddlSize", "40cm", row + "$ddlColor", "白色", row + "$txtqty", "1", row + "$CarBuy", "加入购物车");
        Assert.Contains(Alert("该订单已在购物车"), page);
        Assert.Equal("3:2:40cm/白色:189.0:0", Lines("shop_cat"));
        Site.Sql("update product set color='白色/黑色' where id=3");
        page = await site.Get("Category.aspx?id=2");
        await site.Submit("Category.aspx?id=2", page, row + "$ddlSize", "40cm", row + "$ddlColor", "黑色", row + "$txtqty", "1", row + "$CarBuy", "加入购物车");
        Assert.Equal("3:2:40cm/白色:189.0:0 3:1:40cm/黑色:189.0:0", Lines("shop_cat"));

        var (half, _) = Member("shop_cat_half");
        Site.Sql("update [user] set vip=3 where username='shop_cat_half'; update product set Price5=49.5 where id=3");
        page = await half.Get("Category.aspx?id=2");
        await half.Submit("Category.aspx?id=2", page, row + "$ddlSize", "40cm", row + "$ddlColor", "白色", row + "$txtqty", "2", row + "$CarBuy", "加入购物车");
        Assert.Equal("3:2:40cm/白色:49.5:0", Lines("shop_cat_half"));
    }

    [Fact]
    public async Task SubCategoryProductPutIntoTheCartIsInTheCart()
    {
        var (site, _) = Member("shop_class");
        string page = await site.Get("Class.aspx?ClassID=3");
        Assert.Contains("<a id=\"Class_ClassName\" href=\"Category.aspx?id=2\">台灯</a> &gt; <span id=\"Class_ChildName\">护眼台灯</span>", page);
        string row = Row(page, "txt_hideid", "3");
        page = await site.Submit("Class.aspx?ClassID=3", page, row + "$Color", "白色", row + "$Size", "40cm", row + "$txt_proCount", "4", row + "$addtocartbtn", "加入购物车");
        Assert.Contains(Alert("添加到购物车成功！"), page);
        Assert.Equal("3:4:白色/40cm:189.0:0", Lines("shop_class"));
        Assert.Contains("护眼台灯C3", await site.Get("ShoppingCart.aspx"));
    }

    [Fact]
    public async Task BrandsLeadToTheirProducts()
    {
        string page = await new Site().Get("Default.aspx");
        Assert.Contains("<a href='Search.aspx?FileName=Brand&amp;Brand=1'>欧普照明</a>", page);
        page = await new Site().Get("Search.aspx?FileName=Brand&Brand=1");
        Assert.Contains("护眼台灯C3", page);
        Assert.DoesNotContain("中式吊灯B", page);
    }

    [Fact]
    public async Task ProductPageShowsTheGradePriceAndPutsItIntoTheCart()
    {
        var (site, _) = Member("shop_product");
        string page = await site.Get("Product.aspx?ID=3");
        Assert.Contains("<span id=\"Product_proPrice\">199</span> 您的价格 <span id=\"Product_RealPrice\">189</span>", page);
        Assert.Contains("<a id=\"Product_ClassName\" href=\"/Sorts.aspx\">护眼台灯</a>", page);
        page = await site.Submit("Product.aspx?ID=3", page, "Product$Color", "白色", "Product$Size", "40cm", "Product$ProductNum", "2", "Product$AddCat", "加入购物车");
        Assert.EndsWith("/ShoppingCart.aspx", site.Location.AbsolutePath);
        Assert.Equal("3:2:白色♂40cm:189.0:0", Lines("shop_product"));
    }

    [Fact]
    public async Task ReviewOnTheProductDetailShowsThereAndInTheAdminList()
    {
        var (site, _) = Member("shop_review");
        string page = await site.Get("ProductDetail.aspx?ID=3");
        Assert.Contains("<a id=\"ProductXj_ClassName\">台灯</a> &gt; <a id=\"ProductXj_ChildName\">护眼台灯</a>", page);
        page = await site.Submit("ProductDetail.aspx?ID=3", page, "ProductXj$Color", "白色", "ProductXj$Size", "40cm", "ProductXj$ReviewContent", "光线柔和不刺眼", "ProductXj$AddReview", "发表");
        Assert.Contains(Alert("评论成功！"), page);
        Assert.Contains("shop_review", await site.Get("ProductDetail.aspx?ID=3"));
        Assert.Contains("光线柔和不刺眼", await new Site().AsAdmin().Get("Admin/Product/Product_Comment.aspx"));

        page = await site.Post("ProductDetail.aspx?ID=3", "ProductXj$Color", "白色", "ProductXj$Size", "40cm", "ProductXj$ProductNum", "1", "ProductXj$AddCat", "加入购物车");
        Assert.Contains(Alert("恭喜您添加购物车成功！"), page);
        Assert.Equal("3:1:白色|40cm:189.0:0", Lines("shop_review"));
    }

    [Fact]
    public async Task SearchesFindByKeywordAndBrandAndPutIntoTheCart()
    {
        var (site, _) = Member("shop_search");
        const string path = "Search.aspx?FileName=Search&Search=台灯";
        string page = await site.Get(path);
        Assert.Contains("护眼台灯C3", page);
        Assert.DoesNotContain("水晶吊灯A1", page);
        string row = Row(page, "ProId", "3");
        page = await site.Submit(path, page, row + "$ddlcolor", "白色", row + "$ddlsize", "40cm", row + "$Number", "2", row + "$StroageCartBtn", "确定");
        Assert.Contains("location.href='ShoppingCart.aspx'", page);

        Assert.Contains("中式吊灯B", await site.Get("AdminSearch.aspx?Page=Brand&Brand=雷士照明"));
        const string keyword = "AdminSearch.aspx?Page=Search&Search=客厅";
        page = await site.Get(keyword);
        Assert.DoesNotContain("护眼台灯C3", page);
        row = Row(page, "hfId", "1");
        page = await site.Submit(keyword, page, row + "$DdlSize", "80cm", row + "$DdlColor", "金色", row + "$txtCount", "1", row + "$btnPost", "加入购物车");
        Assert.Contains(Alert("已成功加入您的购物车！"), page);
        Assert.Equal("3:2:白色/40cm:189.0:0 1:1:80cm/金色:1100.0:0", Lines("shop_search"));
    }

    [Fact]
    public async Task HomePageShowsMenuNewRecommendedNewsNoticesAndHelp()
    {
        string page = await new Site().Get("Default.aspx");
        Assert.Contains("<a href='Category.aspx?id=1'>吊灯</a>", page);
        Assert.Contains("<a href='Class.aspx?ClassID=3'>护眼台灯</a>", page);
        Assert.Matches("<span id=\"NewProduct_NewProduct_ctl\\d+_lbproname_\\d+\">护眼台灯C3</span>", page);
        Assert.Matches("<span id=\"RecommentProduct_RecommentProduct_ctl\\d+_Name_\\d+\">水晶吊灯A1</span>", page);
        Assert.Matches("国庆假期发货安排 <span id=\"InFashion_InFash_ctl\\d+_LabAddtime_\\d+\">官方</span>", page);
        Assert.Contains("<a href='NoticeContent.aspx?id=16'>国庆假期发货安排</a>", page);
        Assert.Contains("<b>配送方式</b>\n 帮助文章1", page);
        Assert.Contains("在线客服", page);
        foreach (Match image in Regex.Matches(page, "src=\"(/Template/[^\"]+)\""))
            await new Site().Bytes(image.Groups[1].Value);
    }

    [Theory]
    [InlineData("NewsProduct.aspx", "Newsyear", "中式吊灯B")]
    [InlineData("Special.aspx", "istj", "水晶吊灯A1")]
    [InlineData("Recommend.aspx", "istuijian", "中式吊灯B")]
    [InlineData("SoldOut.aspx", "iscx", "水晶吊灯A1")]
    public async Task FlaggedProductsShowInTheirLists(string path, string flag, string hidden)
    {
        Site.Sql("update product set " + flag + "=1 where id=3");
        string page = await new Site().Get(path);
        Assert.Contains("护眼台灯C3", page);
        Assert.DoesNotContain(hidden, page);
    }

    [Fact]
    public async Task NoticeOpensWithItsContent()
    {
        // The control takes the notice's id as its own.
        Assert.Contains("<span id=\"16_NoticeContent\"><p>10月1日至7日的订单于10月8日起发货。</p></span>", await new Site().Get("NoticeContent.aspx?id=16"));
    }

    [Fact]
    public async Task CustomSiteRequestIsSavedAndListedHereAndInTheAdminList()
    {
        string page = await new Site().Post("Message.aspx", "Message$name", "赵六", "Message$email", "zhao@example.com", "Message$qq", "123456", "Message$web", "杭州市文一路2号",
            "Message$city", "0571-88886666", "Message$Sex", "Sex2", "Message$Title", "Title2", "Message$word", "想做一个灯饰网站", "Message$AddMessage", "提交定制");
        Assert.Contains(Alert("定制成功，请耐心等候客服的回复！") + ";location.href='Default.aspx'", page);
        Assert.Equal("女|网站优化|zhao@example.com", Site.Sql("select sex, title, email from words where username='赵六'"));
        Assert.Contains("网站优化：想做一个灯饰网站", await new Site().Get("Message.aspx"));
        Assert.Contains("想做一个灯饰网站", await new Site().AsAdmin().Get("Admin/News/ManageMessage.aspx"));

        Site.Sql("update [user] set book='已阅' where username='wangwu'");
        Assert.Contains("<span id=\"MsgBook_MsgBook\">已阅</span>", await new Site().AsMember("wangwu").Get("MsgBook.aspx"));
    }

    [Fact]
    public async Task CartChangesQuantitiesRemovesLinesAndTotals()
    {
        var (site, id) = Member("shop_cart");
        Site.Sql("insert into orders (username, bianhao, number, color, price, paid, DetailID) values ('shop_cart', 1, '1', '80cm/金色', '1100', 1100, " + id + "), ('shop_cart', 3, '2', '40cm/白色', '189', 378, " + id + ")");
        string page = await site.Get("ShoppingCart.aspx");
        Assert.Contains("<span id=\"CartOne_realTotal\">1478</span> 市场价合计 <span id=\"CartOne_totalPrice\">1598</span>", page);
        Assert.Contains("<span id=\"CartOne_ShowCart_ctl00_SortAttrTwo_0\">40cm</span> <span id=\"CartOne_ShowCart_ctl00_SortAttrOne_0\">白色</span>", page);
        Assert.Contains("￥1100元", page);
        Assert.Contains("<a id=\"CartOne_checkout\" href=\"UserCenter.aspx?x=order&amp;url=goods\">", page);
        Assert.Contains("<a id=\"ShoppingCart_btn_order\" href=\"UserCenter.aspx?x=order&amp;url=goods\">", page);

        page = await site.Submit("ShoppingCart.aspx", page, "CartOne$ShowCart$ctl00$userbuy", "3", "CartOne$ShowCart$ctl01$userbuy", "1", "CartOne$Update", "更新数量");
        Assert.Contains(Alert("购物车更新成功！"), page);
        Assert.Contains("<span id=\"CartOne_realTotal\">1667</span>", page);
        Assert.Equal("1:1:80cm/金色:1100:0 3:3:40cm/白色:189:0", Lines("shop_cart"));

        var (_, otherId) = Member("shop_cart_other");
        Site.Sql("insert into orders (username, bianhao, number, DetailID) values ('shop_cart_other', 3, '1', " + otherId + ")");
        await site.Submit("ShoppingCart.aspx", page, "__EVENTTARGET", "ShoppingCart$CartList$ctl01$btnOpearteCategory", "ShoppingCart$CartList$ctl01$IdToDelete",
            Site.Sql("select id from orders where username='shop_cart_other'"));
        Assert.Equal("3:1::0:0", Lines("shop_cart_other"));
        Assert.Equal("1:1:80cm/金色:1100:0 3:3:40cm/白色:189:0", Lines("shop_cart"));
        page = await site.Submit("ShoppingCart.aspx", page, "__EVENTTARGET", "ShoppingCart$CartList$ctl01$btnOpearteCategory");
        Assert.Contains(Alert("删除成功!"), page);
        page = await site.Submit("ShoppingCart.aspx", page, "CartOne$ShowCart$ctl00$Del.x", "1", "CartOne$ShowCart$ctl00$Del.y", "1");
        Assert.Contains(Alert("删除成功！"), page);
        Assert.Contains(Alert("清空成功！") + ";location.href='Default.aspx'", await site.Submit("ShoppingCart.aspx", page, "CartOne$Clear", "清空购物车"));
        Assert.Equal("", Lines("shop_cart"));
    }

    [Fact]
    public async Task MemberCartHoldsOnlyWhatHePutInAndClearingLeavesHisOrders()
    {
        var site = new Site().AsMember("zhangsan");
        string page = await site.Get("Product.aspx?ID=3");
        await site.Submit("Product.aspx?ID=3", page, "Product$Color", "白色", "Product$Size", "40cm", "Product$ProductNum", "1", "Product$AddCat", "加入购物车");
        page = await site.Get("ShoppingCart.aspx");
        Assert.Contains("护眼台灯C3", page);
        Assert.DoesNotContain("CartOne_ShowCart_ctl01", page);
        Assert.DoesNotContain("水晶吊灯A1", page);
        Assert.Contains(Alert("清空成功！"), await site.Submit("ShoppingCart.aspx", page, "CartOne$Clear", "清空购物车"));
        Assert.Equal("DD20260502001 DD20260615002", Site.Sql("select group_concat(OrderGoods, ' ') from orders where username='zhangsan'"));
    }

    [Fact]
    public async Task PlacedOrderIsConfirmedWithPaymentsAndUnpaidInTheAdminList()
    {
        var (site, id) = Member("shop_order");
        Site.Sql("update pay set pays='0,0,1,1', openpay=1");
        string page = await site.Get("Product.aspx?ID=3");
        await site.Submit("Product.aspx?ID=3", page, "Product$Color", "白色", "Product$Size", "40cm", "Product$ProductNum", "2", "Product$AddCat", "加入购物车");
        page = await site.Get("CartThird.aspx?id=" + id + "&DetailID=" + id);
        Assert.Contains("<span id=\"CartThird_ShowCart_ctl00_GoodName_0\">护眼台灯C3</span>", page);
        Assert.Contains("<span id=\"CartThird_OrderTotal\">378</span>", page);
        Assert.Contains("href=\"/PayGate.aspx?bargainor_id=", page);
        Assert.Contains("<img src='TemHtml/Blank/images/1.jpg'", page);
        await site.Bytes("TemHtml/Blank/images/1.jpg");
        Assert.Contains("&total_fee=37800&", page);
        Assert.Contains("&return_url=" + Uri.EscapeDataString(Site.Root.GetLeftPart(UriPartial.Authority)).ToLowerInvariant() + "%2ftenpayApp%2freturn_url.aspx&sp_billno=" + id + "&", page);
        Assert.Contains("<form method=\"post\" action=\"/PayGate.aspx\">", page);
        Assert.Contains("name=\"total_fee\" value=\"378\"", page);
        Assert.Contains("name=\"out_trade_no\" value=\"" + id + "\"", page);

        var (_, otherId) = Member("shop_order_other");
        Site.Sql("insert into orders (username, bianhao, number, price, paid, DetailID) values ('shop_order_other', 1, '1', '1100', 1100, " + otherId + ")");
        Assert.Contains(Alert("地址错误！！"), await site.Get("CartThird.aspx?id=" + otherId + "&DetailID=" + otherId));
        page = await site.Get("CartThird.aspx?id=" + id + "&DetailID=" + otherId);
        Assert.DoesNotContain("PayGate", page);
        Assert.DoesNotContain("1100", page);

        page = await new Site().AsAdmin().Post("Admin/Orders/Order_List.aspx", "username", "shop_order", "query", "搜索");
        Assert.Contains("护眼台灯C3 × 2", page);
        Assert.Equal("0", Site.Sql("select state from orders where username='shop_order'"));
    }

    [Theory]
    [InlineData("Category.aspx?id=1", "Category$ProductList$ctl00$CarBuy", "对不起，您还登录，没有购物权限.")]
    [InlineData("Class.aspx?ClassID=3", "Class$ProductList$ctl00$addtocartbtn", "请先登录！")]
    [InlineData("Product.aspx?ID=1", "Product$AddCat", "请登录后再购买")]
    [InlineData("ProductDetail.aspx?ID=1", "ProductXj$AddCat", "请您登录后在添加，谢谢！")]
    [InlineData("Search.aspx?FileName=Search&Search=吊灯", "Search$ProductList$ctl00$StroageCartBtn", "添加购物车失败！请检查你的浏览器是否禁止收获cookie或请先登录再进行添加操作！")]
    [InlineData("AdminSearch.aspx?Page=Search&Search=吊灯", "AdminSearch$ProductList$ctl00$btnPost", "请注意：您还没有登录！")]
    public async Task VisitorIsAskedToLogInBeforeBuying(string path, string button, string message)
    {
        Assert.Contains(Alert(message), await new Site().Post(path, button, "x"));
    }

    [Theory]
    [InlineData("ShoppingCart.aspx")]
    [InlineData("CartThird.aspx?id=1&DetailID=1")]
    [InlineData("MsgBook.aspx")]
    public async Task CartAndMessageBookSendTheVisitorToLogIn(string path)
    {
        var site = new Site();
        await site.Get(path);
        Assert.EndsWith("/Login.aspx", site.Location.AbsolutePath);
    }

    [Fact]
    public async Task ProductAlreadyInTheCartIsNotAddedTwiceButInAnotherColourIs()
    {
        var (site, _) = Member("shop_twice");
        string page = await site.Get("Product.aspx?ID=3");
        await site.Submit("Product.aspx?ID=3", page, "Product$Color", "白色", "Product$Size", "40cm", "Product$ProductNum", "1", "Product$AddCat", "加入购物车");
        Assert.Contains(Alert("商品已经存在订单中，可到购物车中修改商品数量"),
            await site.Submit("Product.aspx?ID=3", page, "Product$Color", "白色", "Product$Size", "40cm", "Product$ProductNum", "1", "Product$AddCat", "加入购物车"));

        Site.Sql("insert into product (name, introduce, size, color, category, price2, stock, isfb, authenticate, Price3) values ('双色台灯F6', '双色台灯', '40cm', '白色/黑色', 2, 99, 9, 1, 1, 90)");
        string id = Site.Sql("select id from product where name='双色台灯F6'");
        foreach (var (colour, alert) in new[] { ("白色", "恭喜您添加购物车成功！"), ("白色", "您添加的产品属性已经存在，请您点击购物车修改！"), ("黑色", "恭喜您添加购物车成功！") })
            Assert.Contains(Alert(alert), await site.Post("ProductDetail.aspx?ID=" + id, "ProductXj$Color", colour, "ProductXj$Size", "40cm", "ProductXj$ProductNum", "1", "ProductXj$AddCat", "加入购物车"));
        const string search = "Search.aspx?FileName=Search&Search=双色";
        foreach (var (colour, alert) in new[] { ("白色", "location.href='ShoppingCart.aspx'"), ("白色", Alert("添加失败！请到购物车修改商品！")), ("黑色", "location.href='ShoppingCart.aspx'") })
        {
            page = await site.Get(search);
            string row = Row(page, "ProId", id);
            Assert.Contains(alert, await site.Submit(search, page, row + "$ddlcolor", colour, row + "$ddlsize", "40cm", row + "$Number", "1", row + "$StroageCartBtn", "确定"));
        }
        const string keyword = "AdminSearch.aspx?Page=Search&Search=双色";
        foreach (var (colour, alert) in new[] { ("白色", "已成功加入您的购物车！"), ("白色", "敬请关注您购物车中已经存在相同商品名称、型号，修改购物车中已有的数量！"), ("黑色", "已成功加入您的购物车！") })
        {
            page = await site.Get(keyword);
            string row = Row(page, "hfId", id);
            Assert.Contains(Alert(alert), await site.Submit(keyword, page, row + "$DdlSize", "40cm", row + "$DdlColor", colour, row + "$txtCount", "1", row + "$btnPost", "加入购物车"));
        }
        Assert.Equal("7", Site.Sql("select count(*) from orders where username='shop_twice'"));
    }

    [Fact]
    public async Task EmptyFieldsBadQuantitiesAndUnknownOrdersAreRefused()
    {
        var (site, _) = Member("shop_refused");
        Assert.Contains(Alert("请您填写真实姓名！"), await new Site().Post("Message.aspx", "Message$name", " ", "Message$Sex", "Sex1", "Message$Title", "Title1", "Message$AddMessage", "提交定制"));
        Assert.Contains(Alert("请您填写应答内容！"), await new Site().Post("Message.aspx", "Message$name", "赵", "Message$email", "a@b.c", "Message$qq", "1", "Message$web", "w",
            "Message$city", "c", "Message$Sex", "Sex1", "Message$Title", "Title1", "Message$word", "", "Message$AddMessage", "提交定制"));
        Assert.Contains(Alert("请填写评论内容！"), await site.Post("ProductDetail.aspx?ID=1", "ProductXj$ReviewContent", "", "ProductXj$AddReview", "发表"));
        Assert.Contains(Alert("商品数量必须大于0"), await site.Post("Product.aspx?ID=1", "Product$ProductNum", "0", "Product$AddCat", "加入购物车"));
        foreach (string count in new[] { "-2", "两个" })
            Assert.Contains(Alert("商品数量必须大于0"), await site.Post("Class.aspx?ClassID=3", "Class$ProductList$ctl00$txt_proCount", count, "Class$ProductList$ctl00$addtocartbtn", "加入购物车"));
        Assert.Equal("", Lines("shop_refused"));

        Site.Sql("insert into orders (username, bianhao, number, DetailID) select 'shop_refused', 1, '1', id from [user] where username='shop_refused'");
        Assert.Contains(Alert("购买数量必须大于零！"), await site.Post("ShoppingCart.aspx", "CartOne$ShowCart$ctl00$userbuy", "0", "CartOne$Update", "更新数量"));
        Assert.Contains(Alert("地址错误！！") + ";location.href='/Default.aspx'", await site.Get("CartThird.aspx?id=0&DetailID=0"));
        await site.Get("Product.aspx?ID=99");
        Assert.EndsWith("/Sorts.aspx", site.Location.AbsolutePath);
        await site.Get("ProductDetail.aspx?ID=99");
        Assert.EndsWith("/Sorts.aspx", site.Location.AbsolutePath);
        await site.Get("ProductDetail.aspx");
        Assert.EndsWith("/Sorts.aspx", site.Location.AbsolutePath);
    }
}
