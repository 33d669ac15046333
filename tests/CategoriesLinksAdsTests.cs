namespace Shop.Tests;

/// <summary>Categories, links and ads in the admin, and the pages they rebuild from the templates.</summary>
public class CategoriesLinksAdsTests
{
    const string Html = "Template/PcTemplate/Default/Html/";

    static string Alert(string text) => "alert('" + text + "')";

    [Fact]
    public async Task CategoriesAreAddedEditedAndDeletedAndTheHomePageRebuilt()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/Sorts/Big_Sorts.aspx";
        Assert.Contains(Alert("添加成功!"), await site.Post(path, "Categorys", "落地灯", "photo", "", "categoryorder", "5", "Add", "添加"));
        string page = await site.Get(path);
        Assert.Contains("<li>落地灯</li>", await site.Get(Html + "indexHtml.html"));

        string item = Site.Item(page, "落地灯");
        Assert.Contains(Alert("修改成功!"), await site.Submit(path, page, item + "$Categorys", "立式落地灯", item + "$photo", "f.jpg", item + "$categoryorder", "6", item + "$Update", "修改"));
        page = await site.Get(path);
        Assert.Contains("value=\"立式落地灯\"", page);
        Assert.Contains("<li>立式落地灯</li>", await site.Get(Html + "indexHtml.html"));

        Assert.Contains(Alert("删除成功!"), await site.Submit(path, page, Site.Item(page, "立式落地灯") + "$Delete", "删除"));
        Assert.DoesNotContain("立式落地灯", await site.Get(path));
        Assert.DoesNotContain("立式落地灯", await site.Get(Html + "indexHtml.html"));

        // An empty order box saves order 0.
        Assert.Contains(Alert("添加成功!"), await site.Post(path, "Categorys", "筒灯", "photo", "", "categoryorder", "", "Add", "添加"));
        page = await site.Get(path);
        Assert.Contains(Alert("修改成功!"), await site.Submit(path, page, Site.Item(page, "筒灯") + "$categoryorder", "", Site.Item(page, "筒灯") + "$Update", "修改"));
        Assert.Equal("0", Site.Sql("select categoryorder from category where categorys='筒灯'"));
        page = await site.Get(path);
        await site.Submit(path, page, Site.Item(page, "筒灯") + "$Delete", "删除");
    }

    [Fact]
    public async Task SubCategoriesOfTheChosenCategoryAreAddedEditedAndDeleted()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/Sorts/Small_Sorts.aspx";
        string page = await site.Submit(path, await site.Get(path), "__EVENTTARGET", "Category", "Category", "2");
        Assert.Contains("<span id=\"Cate\">台灯</span>", page);
        Assert.Contains("value=\"护眼台灯\"", page);
        Assert.DoesNotContain("value=\"水晶吊灯\"", page);

        Assert.Contains(Alert("添加成功"), await site.Submit(path, page, "Category", "2", "sort", "书桌台灯", "sortsorder", "3", "Add", "添加"));
        Assert.Contains("<li>台灯<ul><li>护眼台灯</li><li>书桌台灯</li></ul></li>", await site.Get(Html + "SmallSortHtml.html"));

        // Edited from the first view (全部), it stays in its category.
        page = await site.Get(path);
        string item = Site.Item(page, "书桌台灯");
        Assert.Contains(Alert("修改成功"), await site.Submit(path, page, item + "$sortTxt", "卧室台灯", item + "$sortssort", "4", item + "$Update", "修改"));
        Assert.Contains("<li>台灯<ul><li>护眼台灯</li><li>卧室台灯</li></ul></li>", await site.Get(Html + "SmallSortHtml.html"));
        page = await site.Submit(path, await site.Get(path), "__EVENTTARGET", "Category", "Category", "2");
        Assert.Contains("value=\"卧室台灯\"", page);

        Assert.Contains(Alert("删除成功"), await site.Submit(path, page, "Category", "2", Site.Item(page, "卧室台灯") + "$Delete", "删除"));
        Assert.DoesNotContain("卧室台灯", await site.Get(path));
        Assert.DoesNotContain("卧室台灯", await site.Get(Html + "SmallSortHtml.html"));
    }

    [Fact]
    public async Task TextLinksAreAddedEditedAndDeletedAndTheLinksPagesRebuilt()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/Links/Text_Links.aspx";
        string page = await site.Post(path, "linkname", "灯具论坛", "linkurl", "http://bbs.example.com/", "linkorder", "3", "SaveAdd", "添加");
        Assert.Contains(Alert("添加成功！"), page);
        Assert.Contains("value=\"灯具论坛\"", page);
        Assert.Contains("<a href=\"http://bbs.example.com/\">灯具论坛</a>", await site.Get(Html + "links.aspxHtml.html"));

        string item = Site.Item(page, "灯具论坛");
        page = await site.Submit(path, page, item + "$linkname", "灯具社区", item + "$linkurl", "http://bbs.example.com/", item + "$linkorder", "3", item + "$Update", "修改");
        Assert.Contains("value=\"灯具社区\"", page);
        Assert.Contains(">灯具社区</a>", await site.Get(Html + "links.aspxHtml.html"));
        Assert.DoesNotContain("灯具论坛", await site.Get(Html + "links.aspxHtml.html"));

        page = await site.Submit(path, page, Site.Item(page, "灯具社区") + "$Delete", "删除");
        Assert.Contains(Alert("删除成功！"), page);
        Assert.DoesNotContain("灯具社区", page);
        Assert.DoesNotContain("灯具社区", await site.Get(Html + "links.aspxHtml.html"));
    }

    [Fact]
    public async Task PictureLinksAreAddedEditedAndDeletedAndTheLinksPagesRebuilt()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/Links/Picture_Links.aspx";
        string page = await site.Post(path, "linkname", "灯光设计", "linkurl", "http://design.example.com/", "linkimg", "/upload/d.gif", "linkorder", "2", "Add", "添加");
        Assert.Contains(Alert("添加成功！"), page);
        Assert.Contains("<img src=\"/upload/d.gif\" alt=\"灯光设计\" />", await site.Get(Html + "links.aspxHtml.html"));

        string item = Site.Item(page, "灯光设计");
        page = await site.Submit(path, page, item + "$linkname", "照明设计", item + "$linkurl", "http://design.example.com/", item + "$linkimg", "/upload/e.gif", item + "$linkorder", "2", item + "$Update", "修改");
        Assert.Contains("value=\"照明设计\"", page);
        Assert.Contains("<img src=\"/upload/e.gif\" alt=\"照明设计\" />", await site.Get(Html + "links.aspxHtml.html"));

        page = await site.Submit(path, page, Site.Item(page, "照明设计") + "$Delete", "删除");
        Assert.Contains(Alert("删除成功！"), page);
        Assert.DoesNotContain("照明设计", page);
        Assert.DoesNotContain("照明设计", await site.Get(Html + "links.aspxHtml.html"));
    }

    [Fact]
    public async Task RotatingPicturesAreSavedShownAndPutOnTheHomePage()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/Poster/Rotation_Ad.aspx";
        string page = await site.Post(path, "pic2", "/upload/ad/sale.jpg", "pic2_lnk", "/sale.aspx", "pic2_txt", "年终特卖", "SaveAll", "保存");
        Assert.Contains(Alert("图片轮发广告保存成功！"), page);
        page = await site.Get(path);
        Assert.Contains("value=\"ad/sale.jpg\"", page);
        Assert.Contains("value=\"年终特卖\"", page);
        Assert.Contains("<a href=\"/sale.aspx\"><img src=\"/upload/ad/sale.jpg\" alt=\"年终特卖\" /></a>", await site.Get(Html + "indexHtml.html"));
    }

    [Fact]
    public async Task FloatingAdIsSwitchedAndSaved()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/Poster/ShowyAd.aspx";
        Assert.Contains(Alert("基本配置保存成功！"), await site.Post(path, "piaofu", "IsYes", "piaofupic", "/upload/float.gif", "piaofuurl", "/float.aspx", "SaveAll", "保存"));
        string page = await site.Get(path);
        Assert.Contains("value=\"IsYes\" checked=\"checked\"", page);
        Assert.Contains("value=\"float.gif\"", page);
        Assert.Contains("value=\"/float.aspx\"", page);

        await site.Post(path, "piaofu", "IsNo", "piaofupic", "float.gif", "piaofuurl", "/float.aspx", "SaveAll", "保存");
        Assert.Contains("value=\"IsNo\" checked=\"checked\"", await site.Get(path));
    }

    [Fact]
    public async Task PopUpAdIsSwitchedAndSaved()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/Poster/Pop_Up_Ads.aspx";
        Assert.Contains(Alert("弹窗广告配置保存成功！"), await site.Post(path, "tanchu", "IsYes", "tanurl", "/news.aspx", "tanwidth", "520", "tanheight", "320", "tanleft", "40", "tantop", "60", "SaveAll", "保存"));
        string page = await site.Get(path);
        Assert.Contains("value=\"IsYes\" checked=\"checked\"", page);
        foreach (string value in new[] { "/news.aspx", "520", "320", "40", "60" })
            Assert.Contains("value=\"" + value + "\"", page);
    }

    [Fact]
    public async Task CategoryPictureIsSavedForTheChosenCategory()
    {
        var site = new Site().AsAdmin();
        string page = await site.Get("Admin/Poster/ProSortAd.aspx");
        Assert.Contains("<option value=\"2\">台灯</option>", page);
        Assert.Contains(Alert("栏目图片添加成功！"), await site.Submit("Admin/Poster/ProSortAd.aspx", page, "category", "2", "photo", "/upload/cat/desk.jpg", "SaveAll", "保存"));
        Assert.Equal("2", Site.Sql("select catid from catpic where photo='/upload/cat/desk.jpg'"));
    }

    [Theory]
    [InlineData("Admin/Sorts/Big_Sorts.aspx", "非法操作,请先登录")]
    [InlineData("Admin/Sorts/Small_Sorts.aspx", "您还没有登录,请登录")]
    [InlineData("Admin/Links/Text_Links.aspx", "网站账号不对！")]
    [InlineData("Admin/Links/Picture_Links.aspx", "网站账号不对！")]
    [InlineData("Admin/Poster/Rotation_Ad.aspx", "登陆超时，请重新登陆系统")]
    [InlineData("Admin/Poster/ShowyAd.aspx", "登陆超时，请重新登陆系统")]
    [InlineData("Admin/Poster/Pop_Up_Ads.aspx", "登陆超时，请重新登陆系统")]
    [InlineData("Admin/Poster/ProSortAd.aspx", "登陆超时，请重新登陆系统")]
    public async Task LoggedOutVisitorIsTurnedAway(string path, string message)
    {
        string page = await new Site().Get(path);
        Assert.Contains(Alert(message), page);
        Assert.DoesNotContain("<form", page);
        string target = System.Text.RegularExpressions.Regex.Match(page, "location.href='([^']*)'").Groups[1].Value;
        Assert.NotEmpty(await new Site().Bytes(new Uri(new Uri(Site.Root, path), target).AbsolutePath));
    }

    [Fact]
    public async Task CategoryPagesRefuseAnEmptyNameAndNoChosenCategory()
    {
        var site = new Site().AsAdmin();
        Assert.Contains(Alert("添加失败,类型不能为空!"), await site.Post("Admin/Sorts/Big_Sorts.aspx", "Categorys", " ", "categoryorder", "1", "Add", "添加"));
        Assert.Equal("0", Site.Sql("select count(*) from category where trim(categorys)=''"));
        const string path = "Admin/Sorts/Small_Sorts.aspx";
        string page = await site.Post(path, "__EVENTTARGET", "Category", "Category", "2");
        Assert.Contains(Alert("请选择栏目"), await site.Submit(path, page, "__EVENTTARGET", "Category", "Category", "0"));
        Assert.Contains(Alert("请选择栏目"), await site.Post(path, "sort", "无栏目灯", "sortsorder", "1", "Add", "添加"));
        Assert.Equal("0", Site.Sql("select count(*) from sorts where sort='无栏目灯'"));
    }
}
