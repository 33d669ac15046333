using System.Text.RegularExpressions;

namespace Shop.Tests;

/// <summary>Site settings, cities, script endpoints, and the rest of the admin shell.</summary>
public class SettingsTests
{
    const string Set = "Admin/SystemSet/";
    const string Html = "Template/PcTemplate/Default/Html/";

    static string Alert(string text) => "alert('" + text + "')";

    static string[] With(string[] fields, params string[] changes)
    {
        var all = fields.ToList();
        for (int i = 0; i < changes.Length; i += 2)
        {
            int at = all.IndexOf(changes[i]);
            if (at >= 0 && at % 2 == 0) all[at + 1] = changes[i + 1]; else all.AddRange(new[] { changes[i], changes[i + 1] });
        }
        return all.ToArray();
    }

    [Fact]
    public async Task SiteSettingsAreSavedWithTheWatermarkAndTheHomePageRebuilt()
    {
        var site = new Site().AsAdmin();
        string page = await site.Get(Set + "SystemSet.aspx");
        page = await site.Submit(Set + "SystemSet.aspx", page, With(Site.TextFields(page), "webname", "华灯照明商城", "tel", "020-66668888",
            "ImageMarkUrl", "/UpLoadFiles/mark.png", "Mark", "ImageMark", "Update", "保存"));
        Assert.Contains(Alert("修改成功"), page);
        page = await site.Get(Set + "SystemSet.aspx");
        Assert.Contains("value=\"华灯照明商城\"", page);
        Assert.Contains("value=\"020-66668888\"", page);
        Assert.Contains("id=\"ImageMark\" type=\"radio\" name=\"Mark\" value=\"ImageMark\" checked=\"checked\"", page);
        Assert.Contains("<h1>华灯照明商城</h1>", await site.Get(Html + "indexHtml.html"));
        Assert.Equal("2|/UpLoadFiles/mark.png", Site.Sql("select [data-inputw3], [data-inputw1] from uploadsetting where identifier='waterMarkConfig'"));
    }

    [Fact]
    public async Task PaymentSettingsAndPaymentMethodsAreSaved()
    {
        var site = new Site().AsAdmin();
        string path = Set + "Pay_Set.aspx";
        string page = await site.Get(path);
        page = await site.Submit(path, page, With(Site.TextFields(page), "alipay_partner", "2088111122223333", "seller_email", "pay@example.com", "Pay1", "on", "Pay4", "on", "openpay", "openpayYes", "Save", "保存"));
        Assert.Contains(Alert("系统处理成功"), page);
        Assert.Equal("2088111122223333|1,0,0,1|1", Site.Sql("select alipay_partner, pays, openpay from pay"));
        Site.Sql("insert into [user] (username, password, vip) values ('pay_alipay', 'E10ADC3949BA59ABBE56E057F20F883E', 1)");
        string cart = Site.Sql("select id from [user] where username='pay_alipay'");
        Site.Sql("insert into orders (username, bianhao, number, price, paid, DetailID) values ('pay_alipay', 3, '1', '189', 189, " + cart + ")");
        string alipay = await new Site().AsMember("pay_alipay").Get("CartThird.aspx?id=" + cart + "&DetailID=" + cart);
        Assert.Contains("name=\"partner\" value=\"2088111122223333\"", alipay);
        Assert.Contains("name=\"seller_email\" value=\"pay@example.com\"", alipay);

        page = await site.Post(path, "openpay", "openpayYes", "subject", "邮局汇款", "bank", "北京邮局", "deliveryidorder", "3", "Add", "添加");
        string item = Site.Item(page, "邮局汇款");
        page = await site.Submit(path, page, "openpay", "openpayYes", item + "$Subject", "邮政汇款", item + "$Bank", "北京邮局", item + "$deliveryorder", "3", item + "$Update", "修改");
        Assert.Contains("value=\"邮政汇款\"", page);
        page = await site.Submit(path, page, "openpay", "openpayYes", Site.Item(page, "邮政汇款") + "$Delete", "删除");
        Assert.DoesNotContain("邮政汇款", page);
    }

    [Fact]
    public async Task DisplayNumbersAreSavedAndCheckedForWholeNumbers()
    {
        var site = new Site().AsAdmin();
        string path = Set + "SetShowNum.aspx";
        Assert.Contains(Alert("修改成功！"), await site.Post(path, "newProduct", "10", "TextBox1", "20", "TextBox2", "40", "up_But", "保存"));
        Assert.Contains("value=\"40\" name=\"TextBox2\"", await site.Get(path));
        Assert.Contains(Alert("热销产品时间输入不合法！"), await site.Post(path, "newProduct", "10", "TextBox1", "abc", "TextBox2", "40", "up_But", "保存"));
    }

    [Fact]
    public async Task OnlineServiceContactsAreAddedEditedAndDeleted()
    {
        var site = new Site().AsAdmin();
        string path = Set + "Online_Service.aspx";
        string page = await site.Post(path, "title", "投诉客服", "Otype", "旺旺", "lnum", "hd_shop", "ord", "3", "Add", "添加");
        string item = Site.Item(page, "投诉客服");
        page = await site.Submit(path, page, item + "$title", "投诉建议", item + "$Otypes", "MSN", item + "$lname", "hd_shop2", item + "$ord", "3", item + "$Update", "修改");
        Assert.Equal("投诉建议|MSN|hd_shop2", Site.Sql("select title, type, lnum from online where ord=3"));
        page = await site.Submit(path, page, Site.Item(page, "投诉建议") + "$Delete", "删除");
        Assert.DoesNotContain("投诉建议", page);
    }

    /// <summary>The name of the use button of the template shown as <paramref name="name"/>.</summary>
    static string UseButton(string page, string name)
    {
        return "ImageFile$" + Regex.Match(page, "id=\"ImageFile_(ctl\\d+)_TNameT_\\d+\">" + name + "</span>").Groups[1].Value + "$Button1";
    }

    [Fact]
    public async Task ChosenTemplateIsMarkedCurrentAndBuildsThePages()
    {
        var site = new Site().AsAdmin();
        string path = Set + "Template.aspx";
        string page = await site.Get(path);
        Assert.Contains("src='/Template/PcTemplate/Blue/Template.png'", page);
        Assert.Matches(">Default</span> <input type=\"submit\"[^>]*disabled=\"disabled\"", page);
        try
        {
            page = await site.Submit(path, page, UseButton(page, "Blue"), "使用此模板");
            Assert.Contains(Alert("修改成功！"), page);
            Assert.Matches(">Blue</span> <input type=\"submit\"[^>]*disabled=\"disabled\"", page);
            await site.Post("Admin/Sorts/Big_Sorts.aspx", "Categorys", "吸顶灯", "photo", "", "categoryorder", "7", "Add", "添加");
            Assert.Contains("<li>吸顶灯</li>", await site.Get("Template/PcTemplate/Blue/Html/indexHtml.html"));
        }
        finally
        {
            page = await site.Get(path);
            await site.Submit(path, page, UseButton(page, "Default"), "使用此模板");
        }
        Assert.Matches(">Default</span> <input type=\"submit\"[^>]*disabled=\"disabled\"", await site.Get(path));
    }

    [Fact]
    public async Task RegistrationAgreementIsSavedAndShownAgain()
    {
        var site = new Site().AsAdmin();
        string path = Set + "Registered_Treaty.aspx";
        Assert.Contains(Alert("系统处理成功"), await site.Post(path, "FCKeditor1", "<p>注册即表示同意本协议。</p>", "Save", "保存"));
        Assert.Contains("&lt;p&gt;注册即表示同意本协议。&lt;/p&gt;", await site.Get(path));
    }

    [Fact]
    public async Task ProvincesAndTheirCitiesAreAddedEditedAndDeleted()
    {
        var site = new Site().AsAdmin();
        string page = await site.Post(Set + "Provice.aspx", "category", "江苏省", "categoryorder", "3", "Add", "添加");
        Assert.Contains(Alert("添加成功！"), page);
        string item = Site.Item(page, "江苏省");
        page = await site.Submit(Set + "Provice.aspx", page, item + "$category", "江苏", item + "$categoryorder", "3", item + "$Update", "修改");
        Assert.Contains("value=\"江苏\"", page);
        string id = Site.Sql("select categoryid from provice where category='江苏'");

        string city = Set + "City.aspx";
        page = await site.Submit(city, await site.Get(city), "__EVENTTARGET", "Provice", "Provice", id);
        Assert.Contains(Alert("增加成功"), await site.Submit(city, page, "Provice", id, "sort", "南京市", "sortsorder", "1", "Update", "添加"));
        page = await site.Submit(city, await site.Get(city), "__EVENTTARGET", "Provice", "Provice", id);
        item = Site.Item(page, "南京市");
        Assert.Contains(Alert("修改成功"), await site.Submit(city, page, "Provice", id, item + "$sort", "南京", item + "$sortsorder", "2", item + "$Update", "修改"));
        Assert.Equal("南京|2", Site.Sql("select sort, sortsorder from city where categoryid=" + id));
        page = await site.Submit(city, await site.Get(city), "__EVENTTARGET", "Provice", "Provice", id);
        Assert.Contains(Alert("删除成功"), await site.Submit(city, page, "Provice", id, Site.Item(page, "南京") + "$Delete", "删除"));
        Assert.Equal("0", Site.Sql("select count(*) from city where categoryid=" + id));

        page = await site.Get(Set + "Provice.aspx");
        page = await site.Submit(Set + "Provice.aspx", page, Site.Item(page, "江苏") + "$Delete", "删除");
        Assert.DoesNotContain("江苏", page);
    }

    [Fact]
    public async Task ProvinceAndCityServiceAnswersTheDropDowns()
    {
        var client = new HttpClient { BaseAddress = Site.Root };
        async Task<string> Call(string method, string known) =>
            await (await client.PostAsync("GetCity.asmx/" + method, new StringContent("{\"knownCategoryValues\":\"" + known + "\",\"category\":\"x\"}", System.Text.Encoding.UTF8, "application/json"))).Content.ReadAsStringAsync();
        Assert.Contains("{\"name\":\"浙江省\",\"value\":\"2\"", await Call("GetProvince", ""));
        string cities = await Call("GetCityByProvince", "prvsid:2;");
        Assert.Contains("{\"name\":\"宁波市\",\"value\":\"4\"", cities);
        Assert.DoesNotContain("广州市", cities);
    }

    [Fact]
    public async Task MemberPriceLookupAnswersFromTheProductsRules()
    {
        var site = new Site();
        Assert.Equal("{\"pricetag\":[{\"value\":\"0\",\"text\":\"非会员\"},{\"value\":\"1\",\"text\":\"会员\"}]}",
            await site.Get("Ajax/Method.aspx?action=getmemberlv&goods_id=1&inputprice=150"));
        Assert.Equal("{\"pricetag\":[1298]}", await site.Get("Ajax/Method.aspx?action=getmemberprice&goods_id=1&inputprice=1&membercode=1&goodsprice=150"));
    }

    [Fact]
    public async Task DashboardCountsAndSendsASuggestion()
    {
        var site = new Site().AsAdmin();
        string page = await site.Get("Admin/Content.aspx");
        Assert.Contains("<span id=\"PendingOrder\">" + Site.Sql("select count(*) from orders where state<=2") + "</span>", page);
        Assert.Contains("<span id=\"CommentsNumber\">" + Site.Sql("select count(*) from review where istrue=0") + "</span>", page);
        Assert.Contains("<span id=\"NewWordsCount\">" + Site.Sql("select count(*) from words") + "</span>", page);
        await site.Get("Captcha.ashx");
        Assert.Contains(Alert("验证码错误！"), await site.Submit("Admin/Content.aspx", page, "Suggestions", "希望增加批量导入", "Code", "1234", "Button1", "提交建议"));
        await site.Get("Captcha.ashx");
        page = await site.Submit("Admin/Content.aspx", page, "Suggestions", "希望增加批量导入", "Code", "7777", "Button1", "提交建议");
        Assert.Matches("alert\\('感谢您的建议，编号 \\d{4} 已收到。'\\)", page);
        Assert.Contains("希望增加批量导入", File.ReadAllText(Environment.GetEnvironmentVariable("SHOP_SUGGESTIONS") ?? "/tmp/shop-test/suggestions.log"));
    }

    [Fact]
    public async Task NewAdminLogsInAndSeesTheShortcutsChosenForIt()
    {
        var site = new Site().AsAdmin();
        string path = "Admin/User/AddManage_User.aspx";
        Assert.Contains("value=\"商品列表\"", await site.Get(path));
        Assert.Contains(Alert("添加子管理员成功！"), await site.Post(path, "ManageU", "editor", "Pwd", "secret1", "ProBlem", "您的出生地？", "Answer", "广州",
            "ManageUser_ctl00_MangeMenu", "会员管理", "ManageUser_ctl00_ShortMenu", "4", "ManageAdd", "添加"));
        var editor = new Site();
        string home = await AdminShellTests.LogIn(editor, "editor", "secret1", "7777");
        Assert.Contains("<span id=\"Manager\">editor</span>", home);
        Assert.Contains("<a href='User/User_List.aspx' target='_self'>会员列表</a>", home);
        Assert.DoesNotContain("Product/Product_Add.aspx' target", home);
        Assert.Contains(Alert("只有高级管理员才能管理其它管理员"), await editor.Get(path));
        Assert.Contains(Alert("您没有访问当前文件的权限"), await editor.Get("Admin/User/Manage_User.aspx"));
    }

    [Fact]
    public async Task AdminAccountsAreEditedGivenRightsAndDeleted()
    {
        Site.Sql("insert into admin (admins, password, Shortcuts, rank) values ('clerk', 'x', '1', 0)");
        var site = new Site().AsAdmin();
        string path = "Admin/User/Manage_User.aspx";
        string page = await site.Get(path);
        Assert.Contains("<input type=\"checkbox\" class=\"menu\" value=\"Content.aspx\"", page);
        Assert.Contains("<input type=\"checkbox\" class=\"menu\" value=\"Product/Product_List.aspx\"", page);
        string item = Site.Item(page, "clerk");
        Assert.Contains(Alert("修改成功"), await site.Submit(path, page, item + "$txt_admins", "clerk2", item + "$txt_password", "", item + "$Update", "修改"));
        Assert.Equal("clerk2|x|0", Site.Sql("select admins, password, rank from admin where admins like 'clerk%'"));
        string id = Site.Sql("select id from admin where admins='clerk2'");
        await site.Post(path, "Admin_ID", id, "Admin_Menu", "Content.aspx,User/User_List.aspx", "MenuSave", "保存菜单权限");
        await site.Post(path, "Shortcuts_ID", id, "Shortcuts_Menu", "3,4", "ShortcutsSave", "保存快捷方式");
        Assert.Equal("Content.aspx,User/User_List.aspx|3,4", Site.Sql("select menu, Shortcuts from admin where id=" + id));
        page = await site.Get(path);
        Assert.Contains(Alert("删除成功"), await site.Submit(path, page, Site.Item(page, "clerk2") + "$Delete", "删除"));
        Assert.Equal("0", Site.Sql("select count(*) from admin where id=" + id));
    }

    [Fact]
    public async Task ServerInformationIsShown()
    {
        string page = await new Site().AsAdmin().Get("Admin/Statistics/SystemServers.aspx");
        Assert.Contains("<span id=\"ServerName\">127.0.0.1</span>", page);
        Assert.Contains("<span id=\"ServerNet\">Framework 4.0.30319.42000</span>", page);
    }

    [Theory]
    [InlineData("SystemSet/SystemSet.aspx", "请重新登录")]
    [InlineData("SystemSet/Pay_Set.aspx", "未登录或已超时")]
    [InlineData("SystemSet/Online_Service.aspx", "未登录或已超时")]
    [InlineData("SystemSet/Template.aspx", "您没有登录或登录超时！请重新登录系统...")]
    [InlineData("SystemSet/Registered_Treaty.aspx", "未登录或已超时")]
    [InlineData("SystemSet/City.aspx", "请重新登录")]
    [InlineData("SystemSet/Provice.aspx", "您已经退出登陆！请重新登录！")]
    [InlineData("User/Manage_User.aspx", "请重新登陆")]
    [InlineData("User/AddManage_User.aspx", "您尚未登录或者已经过期！")]
    [InlineData("Statistics/SystemServers.aspx", "你尚未登录, 请登录")]
    public async Task LoggedOutVisitorIsTurnedAway(string path, string message)
    {
        string page = await new Site().Get("Admin/" + path);
        Assert.Contains(Alert(message), page);
        Assert.DoesNotContain("<form", page);
    }

    [Fact]
    public async Task SettingsPagesRefuseEmptyFields()
    {
        var site = new Site().AsAdmin();
        Assert.Contains(Alert("省份不能为空！"), await site.Post(Set + "Provice.aspx", "category", "", "categoryorder", "1", "Add", "添加"));
        Assert.Contains(Alert("城市名称不能为空！"), await site.Post(Set + "City.aspx", "sort", "", "sortsorder", "1", "Update", "添加"));
        Assert.Contains(Alert("请输入密码！"), await site.Post("Admin/User/AddManage_User.aspx", "ManageU", "x", "Pwd", "", "ProBlem", "您的出生地？", "Answer", "a", "ManageAdd", "添加"));
        Assert.Contains(Alert("请选择找回密码问题！"), await site.Post("Admin/User/AddManage_User.aspx", "ManageU", "x", "Pwd", "p", "Answer", "a", "ManageAdd", "添加"));
    }
}
