using System.Text.RegularExpressions;

namespace Shop.Tests;

/// <summary>Image uploads, collecting products and brands from the supplier site, upload folder sizes.</summary>
public class UploadsCollectionTests
{
    const string Dir = "Admin/Upload/";

    static string Alert(string text) => "alert('" + text + "')";

    /// <summary>The name that a frame's call back hands the parent after "folder,".</summary>
    static string Saved(string page, string call, string folder)
    {
        Match m = Regex.Match(page, Regex.Escape("window.parent." + call + "('" + folder + ",") + "([0-9]+\\.bmp)'");
        Assert.True(m.Success, page.Substring(0, Math.Min(300, page.Length)));
        return m.Groups[1].Value;
    }

    /// <summary>How many pixels of a 24- or 32-bit BMP differ from its first pixel.</summary>
    static int Marked(byte[] bmp)
    {
        int offset = BitConverter.ToInt32(bmp, 10), width = BitConverter.ToInt32(bmp, 18), height = BitConverter.ToInt32(bmp, 22), bytes = bmp[28] / 8;
        int row = (width * bytes + 3) / 4 * 4, marked = 0;
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
                if (bmp[offset + y * row + x * bytes + 1] != bmp[offset + 1]) marked++;
        return marked;
    }

    [Fact]
    public async Task UploadedBrandLogoIsSavedAndTheBrandAddedWithIt()
    {
        var site = new Site().AsAdmin();
        string page = await site.Upload(Dir + "Upload.aspx?path=/UpLoadFiles/UpPrize/", "Upload", ("File1", "logo.bmp", Site.Bmp(300, 100, 200)));
        string name = Saved(page, "onupload", "/UpLoadFiles/UpPrize/");
        Assert.Equal(0, Marked(await site.Bytes("UpLoadFiles/UpPrize/" + name)));
        await site.Post("Admin/Product/Product_Brand.aspx", "pingpainame", "西顿照明", "pingpaiphoto", "/UpLoadFiles/UpPrize/" + name, "pingpaiorder", "4", "Add", "添加");
        Assert.Contains("value=\"/UpLoadFiles/UpPrize/" + name + "\"", await site.Get("Admin/Product/Product_Brand.aspx"));
    }

    [Fact]
    public async Task ManyImagesAreSavedWithTheWatermarkAndTheirThumbnailsWrittenBack()
    {
        Site.Sql("update config set Mark=3, TextContent='华灯灯饰'");
        var site = new Site().AsAdmin();
        // Five images of 1,080,054 bytes each, within the page's own limit of 1,100,000.
        string page = await site.Upload(Dir + "Uploads.aspx", "Upload", ("File1", "a.bmp", Site.Bmp(600, 600, 10)), ("File2", "b.bmp", Site.Bmp(600, 600, 20)),
            ("File3", "c.bmp", Site.Bmp(600, 600, 30)), ("File4", "d.bmp", Site.Bmp(600, 600, 40)), ("File5", "e.bmp", Site.Bmp(600, 600, 50)));
        var thumbs = Regex.Matches(page, "src=\"../../attfile/users/thumb/thumb_([0-9]+\\.bmp)\"");
        Assert.Equal(5, thumbs.Count);
        Assert.Contains("<div><img onclick=\"Add('" + thumbs[0].Groups[1].Value + "')\"", page);
        foreach (Match thumb in thumbs)
        {
            Assert.True(Marked(await site.Bytes("UpLoadFiles/Images/" + thumb.Groups[1].Value)) > 0, "no watermark");
            Assert.Equal(200, BitConverter.ToInt32(await site.Bytes("attfile/users/thumb/thumb_" + thumb.Groups[1].Value), 18));
        }
    }

    [Fact]
    public async Task ProductImageAndAlbumImageAreSavedAndHandedToTheProductForm()
    {
        var site = new Site().AsAdmin();
        string page = await site.Upload(Dir + "ProUpload.aspx?path=/UpLoadFiles/Images/&tpath=/attfile/users/thumb/", "Upload", ("File1", "p.bmp", Site.Bmp(400, 300, 90)));
        string name = Saved(page, "onload.html", "/UpLoadFiles/Images/");
        Assert.Contains("window.parent.onupload('/attfile/users/thumb/',' ,thumb_" + name + "')", page);
        Assert.Equal(400, BitConverter.ToInt32(await site.Bytes("UpLoadFiles/Images/" + name), 18));
        Assert.Equal(200, BitConverter.ToInt32(await site.Bytes("attfile/users/thumb/thumb_" + name), 18));

        page = await site.Upload(Dir + "ReturnProUplodad.aspx?path=/UpLoadFiles/Images/", "Upload", ("File1", "q.bmp", Site.Bmp(100, 100, 50)));
        await site.Bytes("UpLoadFiles/Images/" + Saved(page, "onuploadx", "/UpLoadFiles/Images/"));
        Assert.Contains("function onuploadx(", await site.Get("Admin/Product/Product_Add.aspx"));
    }

    [Fact]
    public async Task ProductsOfTheChosenBrandAndDatesAreCollectedOnce()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/ReadPro/ReadPro.aspx";
        Assert.DoesNotContain("<option value=\"11\">", await site.Post(path, "__EVENTTARGET", "sjid", "sjid", ""));
        string page = await site.Post(path, "__EVENTTARGET", "sjid", "sjid", "1");
        Assert.Contains("<option value=\"11\">欧司朗</option>", page);
        string[] fields = { "sjid", "1", "ppname", "11", "AjaxDateFrom", "2026-10-01", "AjaxDateTo", "2026-10-31", "LoadPro", "采集" };
        Assert.Contains(Alert("采集成功 共采集2件商品"), await site.Submit(path, page, fields));
        Assert.Equal("1288|/upload/product/", Site.Sql("select price2, substr(photo, 1, 16) from product where name='水晶吸顶灯S1'"));
        Assert.Equal("2480", Site.Sql("select myprice from product where name='铜艺吊灯S2'"));
        await site.Bytes(Site.Sql("select pic from product where name='铜艺吊灯S2'").TrimStart('/'));
        string list = await site.Get("Admin/Product/Product_List.aspx");
        Assert.Contains(">水晶吸顶灯S1</a>", list);
        Assert.DoesNotContain("极简吊灯S3", list);

        page = await site.Post(path, "__EVENTTARGET", "sjid", "sjid", "1");
        Assert.Contains(Alert("采集成功 共采集0件商品"), await site.Submit(path, page, fields));
    }

    [Fact]
    public async Task BrandsOfTheChosenCompanyAreReadOnceAndListed()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/ReadPro/ReadBrand.aspx";
        string page = await site.Post(path, "sjid", "1", "ReadBrands", "读取品牌");
        Assert.Contains(Alert("2个品牌招聘信息读取成功！"), page);
        Assert.Contains("value=\"佛山照明\"", await site.Get("Admin/Product/Product_Brand.aspx"));
        Assert.Contains(Alert("0个品牌招聘信息读取成功！"), await site.Submit(path, page, "sjid", "1", "ReadBrands", "读取品牌"));
        Assert.Equal("1", Site.Sql("select count(*) from pingpai where pingpainame='佛山照明'"));
        for (int i = 0; i < 30; i++)
            await site.Get(path);

        // With the brand directory out of reach, the brands stay and the companies are listed.
        string brands = Site.Sql("select count(*) from pingpai where cid is not null");
        string directory = Site.Sql("select jobID from jobpageCache");
        Site.Sql("update jobpageCache set jobID='" + directory.Replace("/brand/list.js", "/brand/none.js") + "'");
        try
        {
            page = await site.Get(path);
            Assert.Contains("<option value=\"1\">华南灯具供应商</option>", page);
            Assert.Equal(brands, Site.Sql("select count(*) from pingpai where cid is not null"));
        }
        finally
        {
            Site.Sql("update jobpageCache set jobID='" + directory + "'");
        }
    }

    [Fact]
    public async Task UploadFoldersAreListedWithTheirSizes()
    {
        string folder = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("SHOP_DB") ?? "../Web/App_Data/shop.db"), "..", "UserFiles", "ProductPics", "lamps");
        Directory.CreateDirectory(folder);
        File.WriteAllBytes(Path.Combine(folder, "a.jpg"), new byte[3 * 1024]);
        string page = await new Site().AsAdmin().Get("Admin/Shop/PresentProjectManage.aspx");
        Assert.Matches("lamps <img [^>]*style=\"height:20px;width:5px;\" />\\s*<span[^>]*>3KB</span>", page);
        Assert.Contains("<h2>赠品管理</h2>", await new Site().AsAdmin().Get("Admin/Shop/Present.aspx"));
        Assert.Contains("<h2>赠品方案</h2>", await new Site().AsAdmin().Get("Admin/Shop/PresentProject.aspx"));
    }

    [Theory]
    [InlineData("Upload.aspx", "您已经退出登陆！请重新登录！")]
    [InlineData("ProUpload.aspx", "您已经退出登陆！请重新登录！")]
    [InlineData("ReturnProUplodad.aspx", "您已经退出登陆！请重新登录！")]
    [InlineData("Uploads.aspx", "您还没有登录,请登录")]
    public async Task LoggedOutVisitorIsTurnedAway(string path, string message)
    {
        Assert.Contains(Alert(message), await new Site().Get(Dir + path));
    }

    [Fact]
    public async Task UploadsRefuseAFileThatIsNoImage()
    {
        var site = new Site().AsAdmin();
        string page = await site.Upload(Dir + "Upload.aspx?path=/UpLoadFiles/UpPrize/", "Upload", ("File1", "note.txt", new byte[] { 65, 66 }));
        Assert.Contains("window.parent.onupload('/UpLoadFiles/UpPrize/')", page);
        page = await site.Upload(Dir + "Uploads.aspx", "Upload", ("File2", "fake.bmp", new byte[] { 1, 2, 3 }));
        Assert.DoesNotContain("<img", page);
    }

    [Fact]
    public async Task CollectionRefusesNoCategoryAnExpiredOneAndAnExpiredCompany()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/ReadPro/ReadPro.aspx";
        Assert.Contains(Alert("请选中需要采集的商品类型"), await site.Post(path, "LoadPro", "采集"));
        string page = await site.Post(path, "__EVENTTARGET", "sjid", "sjid", "2");
        Assert.Contains(Alert("请在2026/1/1 0:00:00之后再进行采集"), await site.Submit(path, page, "sjid", "2", "ppname", "21", "LoadPro", "采集"));
        Assert.Contains(Alert("0个品牌招聘信息读取成功！"), await site.Post("Admin/ReadPro/ReadBrand.aspx", "sjid", "2", "ReadBrands", "读取品牌"));
    }
}
