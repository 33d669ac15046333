namespace Shop.Tests;

/// <summary>Products in the admin: add, edit, list, shelf, attributes, discounts, brands, reviews and unused images.</summary>
public class ProductsTests
{
    const string Dir = "Admin/Product/";

    static string Alert(string text) => "alert('" + text + "')";

    /// <summary>The product add page with category 1 chosen and its sub-categories listed.</summary>
    static async Task<string> AddForm(Site site)
    {
        return await site.Post(Dir + "Product_Add.aspx", "__EVENTTARGET", "category", "category", "1");
    }

    static string[] Product(string name, string sort, params string[] more)
    {
        return new[] { "sorts", sort, "category", "1", "name", name, "mark", "欧普照明", "grade", "AD-" + sort, "introduce", "简介", "size", "30cm",
            "color", "黑色", "zhongliang", "2", "price2", "500", "myprice", "10", "stock", "8", "Price0", "450", "Price1", "420",
            "FCKeditor1", "<p>详细</p>", "indextj", "on", "Save", "添加" }.Where((v, i) => sort != "" || i > 3).Concat(more).ToArray();
    }

    [Fact]
    public async Task AddedProductIsSavedWithItsGroupPricesAndListed()
    {
        var site = new Site().AsAdmin();
        string page = await AddForm(site);
        Assert.Contains("<option value=\"2\">中式吊灯</option>", page);
        Assert.Contains(Alert("灯具信息添加成功！") + ";location.href='/Admin/Product/Product_List.aspx'", await site.Submit(Dir + "Product_Add.aspx", page, Product("落地吊灯Z9", "2")));
        Assert.Equal("1|2|450|420|1|详细说明", Site.Sql("select category, xtitle, Price3, Price4, indextj, description from product where name='落地吊灯Z9'"));
        Assert.Contains(">落地吊灯Z9</a>", await site.Get(Dir + "Product_List.aspx?"));
    }

    [Fact]
    public async Task EditedProductLoadsItsValuesAndSavesTheChanges()
    {
        var site = new Site().AsAdmin();
        string path = Dir + "Product_Edit.aspx?ID=2";
        string page = await site.Get(path);
        Assert.Contains("value=\"中式吊灯B2\"", page);
        Assert.Contains("<option value=\"1\">吊灯</option>", page);
        Assert.Contains("value=\"720\" name=\"Pr$ctl01$tb\"", page);
        Assert.Contains("<option value=\"雷士照明\">雷士照明</option>", page);
        page = await site.Submit(path, page, "__EVENTTARGET", "Pinpai", "Pinpai", "雷士照明");
        page = await site.Submit(path, page, "name", "中式吊灯B3", "Pr$ctl00$tb", "750", "isfb", "on", "price2", "99.9", "zhongliang", "1.2", "Save", "保存");
        Assert.Contains(Alert("修改产品信息成功！"), page);
        Assert.Equal("中式吊灯B3|1|2|750|720|1|雷士照明|99.9|1.2", Site.Sql("select name, category, xtitle, Price3, Price4, isfb, mark, price2, zhongliang from product where id=2"));
        Assert.Contains("value=\"99.9\" name=\"price2\"", await site.Get(path));
        Assert.Contains(Alert("此版本中无此功能！") + ";location.href='Product_List.aspx'", await site.Post(path, "Remove", "删除"));
        Assert.Contains(">中式吊灯B3</a>", await site.Get(Dir + "Product_List.aspx"));
    }

    [Fact]
    public async Task ProductListSearchesByFieldAndCategoryAndPagesTheResults()
    {
        var site = new Site().AsAdmin();
        string path = Dir + "Product_List.aspx";
        string page = await site.Post(path, "selectm", "标题", "selectkey", "台灯", "Categoryid", "2", "query", "搜索");
        Assert.Contains(">护眼台灯C3</a>", page);
        Assert.DoesNotContain(">水晶吊灯A1</a>", page);
        page = await site.Post(path, "selectm", "ID", "selectkey", "1", "Categoryid", "0", "query", "搜索");
        Assert.Contains(">水晶吊灯A1</a>", page);
        Assert.DoesNotContain(">护眼台灯C3</a>", page);
        page = await site.Post(path, "selectm", "时间", "selectkey", "2026-07", "Categoryid", "0", "query", "搜索");
        Assert.Contains(">护眼台灯C3</a>", page);
        Assert.DoesNotContain(">水晶吊灯A1</a>", page);

        for (int i = 1; i <= 11; i++)
            Site.Sql("insert into product (name, authenticate) values ('分页件" + i + "', 2)");
        page = await site.Post(path, "selectm", "标题", "selectkey", "", "Categoryid", "0", "query", "搜索");
        page = await site.Submit(path, page, "__EVENTTARGET", "pageList", "pageList", "10");
        Assert.Contains("<span>1</span>", page);
        page = await site.Submit(path, page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "2");
        Assert.DoesNotContain(">水晶吊灯A1</a>", page);
        page = await site.Submit(path, page, "__EVENTTARGET", "pageList", "pageList", "50");
        Assert.Contains(">水晶吊灯A1</a>", page);
    }

    [Fact]
    public async Task ProductListTogglesFlagsMovesAndDeletesTheTickedOnes()
    {
        var site = new Site().AsAdmin();
        string path = Dir + "Product_List.aspx";
        string page = await site.Get(path);
        string item = Row(page, "水晶吊灯A1");
        page = await site.Submit(path, page, item + "$Check", "on", "istj", "推荐");
        Assert.Equal("0", Site.Sql("select recommend from product where id=1"));
        Assert.DoesNotContain(">水晶吊灯A1</a>", await site.Post(path, "selectm", "推荐产品", "selectkey", "", "Categoryid", "0", "query", "搜索"));
        page = await site.Get(path);
        await site.Submit(path, page, Row(page, "水晶吊灯A1") + "$Check", "on", "istj", "推荐");
        Assert.Equal("1", Site.Sql("select recommend from product where id=1"));
        Assert.Contains(">水晶吊灯A1</a>", await site.Post(path, "selectm", "推荐产品", "selectkey", "", "Categoryid", "0", "query", "搜索"));
        Assert.Contains("<input id=\"recommend\" type=\"checkbox\" name=\"recommend\" checked=\"checked\" />", await site.Get(Dir + "Product_Edit.aspx?ID=1"));

        page = await site.Get(path);
        page = await site.Submit(path, page, "__EVENTTARGET", "category", "category", "2");
        Assert.Contains("<option value=\"3\">护眼台灯</option>", page);
        await site.Submit(path, page, Row(page, "水晶吊灯A1") + "$Check", "on", "category", "2", "sorts", "3", "UpdateCat", "转移所选");
        Assert.Equal("2|3", Site.Sql("select categoryid, sortsid from product where id=1"));

        page = await site.Get(path);
        page = await site.Submit(path, page, "SelectAll", "全选");
        Assert.Contains("value=\"取消\"", page);
        Assert.Contains("checked=\"checked\"", page);
        Assert.Equal("1", Site.Sql("select count(*) from product where name='旧款吸顶灯E5'"));
        page = await site.Submit(path, await site.Get(path), Row(page, "旧款吸顶灯E5") + "$Check", "on", "DeletePro", "删除所选");
        Assert.DoesNotContain("旧款吸顶灯E5", page);
        Assert.Equal("0", Site.Sql("select count(*) from product where name='旧款吸顶灯E5'"));
    }

    [Fact]
    public async Task OffShelfProductsAreSearchedAndTheTickedOnesDeleted()
    {
        var site = new Site().AsAdmin();
        string path = Dir + "Product_Xiajia.aspx";
        string page = await site.Get(path);
        Assert.Contains(">旧款壁灯D4</span>", page);
        Assert.DoesNotContain("护眼台灯C3", page);
        page = await site.Submit(path, page, "namekey", "壁灯", "Fuzzy", "on", "query", "查询");
        Assert.Contains(">旧款壁灯D4</span>", page);
        page = await site.Submit(path, page, "namekey", "壁灯", "query", "查询");
        Assert.DoesNotContain("旧款壁灯D4", page);
        for (int i = 1; i <= 11; i++)
            Site.Sql("insert into product (name, authenticate) values ('下架件" + i + "', 2)");
        page = await site.Submit(path, page, "namekey", "下架件", "Fuzzy", "on", "query", "查询");
        page = await site.Submit(path, page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "2");
        Assert.Matches(">下架件\\d+</span>", page);
        Assert.DoesNotContain("旧款壁灯D4", page);
        page = await site.Get(path);
        string item = System.Text.RegularExpressions.Regex.Match(page, "name=\"(ProList\\$ctl\\d+)\\$CheckItem\" />[^<]*<span[^>]*>4</span>").Groups[1].Value;
        Assert.Contains(Alert("您已成功删除灯具信息！"), await site.Submit(path, page, item + "$CheckItem", "on", "SelectDelete", "删除所选"));
        Assert.Equal("0", Site.Sql("select count(*) from product where id=4"));
    }

    [Fact]
    public async Task RenamedAttributeLabelShowsOnTheProductForm()
    {
        var site = new Site().AsAdmin();
        string page = await site.Get(Dir + "Product_Nature.aspx");
        Assert.Contains(Alert("修改成功"), await site.Submit(Dir + "Product_Nature.aspx", page, Site.Item(page, "生产厂家") + "$zid", "生产企业", "Save", "保存"));
        Assert.Contains("value=\"生产企业\" name=\"company\"", await site.Get(Dir + "Product_Add.aspx"));
    }

    [Fact]
    public async Task DiscountsAreAddedUpdatedAndDeletedAndGivenToTheCategorysProducts()
    {
        var site = new Site().AsAdmin();
        string path = Dir + "Product_Discount.aspx";
        Assert.Contains(Alert("新增成功"), await site.Post(path, "category", "1", "grp", "2", "type", "1", "zhekous", "0.85", "jiakuan", "3", "Add", "添加"));
        Assert.Equal("0.9|0.85|3.0", Site.Sql("select distinct discount, mks, mkprice from product where category=1"));

        string page = await site.Get(path);
        string item = Site.Item(page, "0.85");
        Assert.Contains(Alert("修改成功"), await site.Submit(path, page, item + "$zhekous", "0.8", item + "$jiakuan", "2", item + "$Update", "修改"));
        Assert.Equal("0.8|2.0", Site.Sql("select distinct mks, mkprice from product where category=1"));

        page = await site.Get(path);
        Assert.Contains(Alert("修改成功"), await site.Submit(path, page, Site.Item(page, "0.95") + "$zhekous", "0.75", "UpdateAll", "全部修改"));
        Assert.Equal("0.9|0.75", Site.Sql("select distinct discount, mks from product where category=2"));

        page = await site.Get(path);
        Assert.Contains(Alert("成功删除"), await site.Submit(path, page, Site.Item(page, "0.8") + "$Delete", "删除"));
        Assert.Equal("0", Site.Sql("select count(*) from zhekou where zhekous='0.8'"));

        // A partial discount (type 7) reaches its category and not one whose id holds the same digit.
        Site.Sql("insert into category (categoryid, categorys) values (21, '射灯'); insert into product (name, category) values ('射灯G7', 21)");
        Assert.Contains(Alert("新增成功"), await site.Post(path, "category", "1", "grp", "2", "type", "7", "zhekous", "0.7", "jiakuan", "1", "Add", "添加"));
        Assert.Equal("0.7", Site.Sql("select distinct mks from product where category=1"));
        Assert.Equal("0.0", Site.Sql("select mks from product where name='射灯G7'"));
        page = await site.Get(path);
        Assert.Contains(Alert("修改成功"), await site.Submit(path, page, Site.Item(page, "0.7") + "$zhekous", "0.65", Site.Item(page, "0.7") + "$Update", "修改"));
        page = await site.Get(path);
        Assert.Contains(Alert("修改成功"), await site.Submit(path, page, "UpdateAll", "全部修改"));
        Assert.Equal("0.65|0.0", Site.Sql("select distinct mks from product where category=1") + "|" + Site.Sql("select mks from product where name='射灯G7'"));
    }

    [Fact]
    public async Task BrandsAreAddedEditedAndDeleted()
    {
        var site = new Site().AsAdmin();
        string path = Dir + "Product_Brand.aspx";
        Assert.Contains(Alert("添加成功！"), await site.Post(path, "pingpainame", "飞利浦", "pingpaiphoto", "/UpLoadFiles/UpPrize/ph.jpg", "pingpaiorder", "3", "Add", "添加"));
        string page = await site.Get(path);
        string item = Site.Item(page, "飞利浦");
        page = await site.Submit(path, page, item + "$pingpainame", "飞利浦照明", item + "$pingpaiorder", "", "SaveAll", "保存");
        Assert.Contains(Alert("保存成功！"), page);
        Assert.Equal("飞利浦照明|0", Site.Sql("select pingpainame, pingpaiorder from pingpai where pingpainame like '飞利浦%'"));
        Assert.Contains("value=\"飞利浦照明\"", page);
        Assert.Contains("<option value=\"飞利浦照明\">", await site.Get(Dir + "Product_Add.aspx"));
        page = await site.Submit(path, page, Site.Item(page, "飞利浦照明") + "$Brand_check", "on", "DeleteSelect", "删除");
        Assert.DoesNotContain("飞利浦照明", page);
    }

    [Fact]
    public async Task ReviewsAreFilteredMarkedRepliedAndDeleted()
    {
        var site = new Site().AsAdmin();
        string path = Dir + "Product_Comment.aspx";
        string spam = await site.Get(path + "?TitleType=spam");
        Assert.Contains("广告链接", spam);
        Assert.DoesNotContain("灯很亮", spam);
        string page = await site.Get(path + "?TitleType=tags");
        Assert.Contains("灯很亮", page);
        await site.Submit(path + "?TitleType=tags", page, "Review$ctl01$Select", "on", "NoRecommend", "不推荐");
        Assert.Contains("灯很亮", await site.Get(path + "?TitleType=spam"));
        await site.Submit(path + "?TitleType=spam", await site.Get(path + "?TitleType=spam"), "Review$ctl01$Select", "on", "Pass", "通过审核");
        Assert.Contains("灯很亮", await site.Get(path + "?TitleType=tags"));

        string reply = Dir + "Reply_Coment.aspx?type=review&id=1";
        page = await site.Get(reply);
        Assert.Contains("灯很亮，安装方便", page);
        Assert.Contains(Alert("回複成功！"), await site.Submit(reply, page, "reply", "感谢您的评价", "replys", "回复"));
        Assert.Contains("灯很亮，安装方便 | 感谢您的评价", await site.Get(path));

        await site.Submit(path, await site.Get(path + "?TitleType=spam"), "Review$ctl01$Select", "on", "DeletePro", "删除");
        Assert.DoesNotContain("广告链接", await site.Get(path));
    }

    [Fact]
    public async Task UnusedImagesAreDeletedAndImagesInUseKept()
    {
        string folder = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("SHOP_DB") ?? "../Web/App_Data/shop.db"), "..", "UpLoadFiles", "Images");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "dd001.jpg"), "in use");
        File.WriteAllText(Path.Combine(folder, "unused.jpg"), "unused");
        string page = await new Site().AsAdmin().Post(Dir + "DeleteImage.aspx", "Product", "on", "Delete", "删除冗余图片");
        Assert.Matches("冗余文件刪除完畢,一共刪除[1-9][0-9]*個冗余文件！", page);
        Assert.True(File.Exists(Path.Combine(folder, "dd001.jpg")));
        Assert.False(File.Exists(Path.Combine(folder, "unused.jpg")));
    }

    [Theory]
    [InlineData("Product_Add.aspx", "登陆超时，请重新登陆")]
    [InlineData("Product_Edit.aspx?ID=1", "登陆超时，请重新登陆！")]
    [InlineData("Product_List.aspx", "请先登陆!")]
    [InlineData("Product_Xiajia.aspx", "登陆超时，请重新登陆！")]
    [InlineData("Product_Nature.aspx", "您没有登录系统")]
    [InlineData("Product_Discount.aspx", "您没有登录系统")]
    [InlineData("Product_Brand.aspx", "您還沒有登錄，請先登錄")]
    [InlineData("Product_Comment.aspx", "您還沒有登錄，請先登錄")]
    [InlineData("Reply_Coment.aspx?type=review&id=1", "您還沒有登錄，請先登錄")]
    [InlineData("DeleteImage.aspx", "您還沒有登錄，請先登錄")]
    public async Task LoggedOutVisitorIsTurnedAway(string path, string message)
    {
        var site = new Site();
        string page = await site.Get(Dir + path);
        Assert.Contains(Alert(message), page);
        Assert.DoesNotContain("<form", page);
    }

    [Fact]
    public async Task ProductFormsRefuseAnEmptyFieldAndAnUnknownId()
    {
        var site = new Site().AsAdmin();
        string page = await AddForm(site);
        Assert.Contains(Alert("请输入灯具名称"), await site.Submit(Dir + "Product_Add.aspx", page, Product("", "2")));
        Assert.Contains(Alert("请选择灯具二级分类信息"), await site.Submit(Dir + "Product_Add.aspx", await site.Get(Dir + "Product_Add.aspx"), Product("无分类灯", "")));
        Assert.Contains(Alert("请输入灯具重量、价格和库存"), await site.Submit(Dir + "Product_Add.aspx", page, Product("无重量灯", "2", "zhongliang", "")));
        Assert.Equal("0", Site.Sql("select count(*) from product where name in ('无分类灯', '无重量灯', '')"));
        Assert.DoesNotContain("<option value=\"2\">中式吊灯</option>", await site.Submit(Dir + "Product_Add.aspx", page, "__EVENTTARGET", "category", "category", ""));
        string edit = Dir + "Product_Edit.aspx?ID=3";
        Assert.Contains(Alert("产品颜色不能为空"), await site.Submit(edit, await site.Get(edit), "color", "", "Save", "保存"));
        Assert.Contains(Alert("产品重量、价格和库存不能为空"), await site.Submit(edit, await site.Get(edit), "stock", "", "Save", "保存"));
        Assert.Contains(Alert("该商品不存在！"), await site.Get(Dir + "Product_Edit.aspx?ID=999"));
    }

    [Fact]
    public async Task OtherProductFormsRefuseAnEmptyField()
    {
        var site = new Site().AsAdmin();
        Assert.Contains(Alert("請輸入品牌名稱！"), await site.Post(Dir + "Product_Brand.aspx", "pingpainame", "", "pingpaiphoto", "x.jpg", "pingpaiorder", "1", "Add", "添加"));
        Assert.Contains(Alert("商品折扣不能为空"), await site.Post(Dir + "Product_Discount.aspx", "zhekous", "", "jiakuan", "1", "Add", "添加"));
        Assert.Contains(Alert("請輸入回複內容！"), await site.Post(Dir + "Reply_Coment.aspx?type=review&id=1", "reply", "", "replys", "回复"));
    }

    /// <summary>The name prefix of the list row that links to <paramref name="name"/>.</summary>
    static string Row(string page, string name)
    {
        int at = page.IndexOf(">" + name + "</a>");
        Assert.True(at > 0, "no row " + name);
        var m = System.Text.RegularExpressions.Regex.Matches(page.Substring(0, at), "name=\"(\\w+\\$ctl\\d+)\\$");
        return m[m.Count - 1].Groups[1].Value;
    }
}
