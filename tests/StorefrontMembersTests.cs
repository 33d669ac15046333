namespace Shop.Tests;

/// <summary>Storefront: shopper log-in, registration, password and the member centre.</summary>
public class StorefrontMembersTests
{
    const string Md5Of123456 = "E10ADC3949BA59ABBE56E057F20F883E";

    static string Alert(string text) => "alert('" + text + "')";

    /// <summary>A member of its own for a test that changes him; password 123456, answer 蓝色.</summary>
    static string NewMember(string name)
    {
        Site.Sql("insert into [user] (username, password, quesion, answer, vip, realname, adddate, actiondate) values ('" + name + "', '" + Md5Of123456
            + "', '您最喜欢的颜色？', '9C9AABAB3F7627FF4BB224B2738B26EA', 1, '测试', '2026-06-01 10:00:00', '2026-06-01 10:00:00')");
        return name;
    }

    // The test host's captcha always shows 7777.
    static async Task<string> LogIn(Site site, string path, string prefix, string name, string password, string code)
    {
        string page = await site.Get(path);
        await site.Get("Captcha.ashx");
        return await site.Submit(path, page, prefix + "$UserName", name, prefix + "$PassWord", password, prefix + "$Number", code, prefix + "$Login", "登录");
    }

    [Fact]
    public async Task LogInBoxLogsInShowsTheMemberAndCartAndLogsOut()
    {
        var site = new Site();
        string page = await site.Get("Login.aspx");
        Assert.Contains("<a href='Login.aspx'>登录&nbsp;</a>&nbsp;<a href='Regual.aspx'>注册&nbsp;</a>", page);
        Site.Sql("insert into orders (username, bianhao, number, DetailID) select username, 3, '2', id from [user] where username='" + NewMember("box_cart") + "'");
        page = await LogIn(site, "Login.aspx", "Login", "box_cart", "123456", "7777");
        Assert.Contains("<span id=\"Login_ShopUserName\">box_cart</span>（<span id=\"Login_GradeName\">", page);
        Assert.Contains("<span id=\"Login_TotalPrice\">378</span>", page);
        Assert.Contains("<span id=\"Login_ProNum\">2</span>", page);
        Assert.Contains("<span id=\"Login_TotalPrice\">0</span>", await new Site().AsMember(NewMember("box_empty")).Get("Login.aspx"));
        Assert.Contains("<a href='UserCenter.aspx?x=profile&url=profile'>会员中心&nbsp;</a>", page);

        page = await site.Submit("Login.aspx", page, "__EVENTTARGET", "Login$linkBut");
        Assert.Contains("<span id=\"Login_ShopUserName\"></span>", page);
        Assert.Contains("<a href='Regual.aspx'>注册&nbsp;</a>", page);
    }

    [Fact]
    public async Task MemberLogInOpensTheMemberCentre()
    {
        var site = new Site();
        string page = await LogIn(site, "VipLogin.aspx", "VipLogin", "lisi", "123456", "7777");
        Assert.EndsWith("/UserCenter.aspx", site.Location.AbsolutePath);
        Assert.Contains("<span id=\"UserCenter_ctl00_UserName\">lisi</span>", page);
        Assert.Contains("<li id=\"UserNavigate_profile\" class=\"on\">", page);
    }

    [Fact]
    public async Task NewMemberRegistersWithProvinceAndCityAndCanLogIn()
    {
        var site = new Site();
        string page = await site.Get("Regual.aspx");
        Assert.Contains("<div id=\"UserAgreement_userAgrDiv\">" + Site.Sql("select content from system where name='注册协议'") + "</div>", page);
        Assert.Equal(Site.Sql("select isaddress from isuser") == "1", page.Contains("地址（必填）"));
        page = await site.Submit("Regual.aspx", page, "Register$username", "qianba", "Register$PassWord", "secret8", "Register$Question", "您的出生地？",
            "Register$Answer", "杭州", "Register$Sex", "1", "Register$TPL_prov", "2", "Register$TPL_city", "3", "Register$address", "杭州市西湖路9号",
            "Register$realname", "钱八", "Register$CheckBox1", "on", "Register$Register", "注册");
        Assert.Contains(Alert("添加用户成功"), page);
        Assert.Equal("钱八|2|杭州市|1|1", Site.Sql("select realname, TPL_prov, TPL_city, sex, vip from [user] where username='qianba'"));
        string id = Site.Sql("select id from [user] where username='qianba'");
        page = await site.Get("Product.aspx?ID=3");
        await site.Submit("Product.aspx?ID=3", page, "Product$Color", "白色", "Product$Size", "40cm", "Product$ProductNum", "1", "Product$AddCat", "加入购物车");
        Assert.Contains("<span id=\"CartThird_OrderTotal\">189</span>", await site.Get("CartThird.aspx?id=" + id + "&DetailID=" + id));
        page = await LogIn(new Site(), "VipLogin.aspx", "VipLogin", "qianba", "secret8", "7777");
        Assert.Contains("<span id=\"UserCenter_ctl00_UserName\">qianba</span>", page);
    }

    [Fact]
    public async Task PasswordIsResetByTheAnswerAndChangedByTheOldOne()
    {
        var site = new Site().AsMember(NewMember("sunjiu"));
        string page = await site.Get("Retrieve.aspx");
        Assert.Contains("<span id=\"Retrieve_Question\">您最喜欢的颜色？</span>", page);
        Assert.Contains(Alert("对不起，没有此用户问题."), await site.Submit("Retrieve.aspx", page, "Retrieve$answer", "红色", "Retrieve$password4", "newpass1", "Retrieve$password3", "newpass1", "Retrieve$Update", "重设密码"));
        Assert.Contains(Alert("成功修改,请重新登录"), await site.Submit("Retrieve.aspx", page, "Retrieve$answer", "蓝色", "Retrieve$password4", "newpass1", "Retrieve$password3", "newpass1", "Retrieve$Update", "重设密码"));

        site = new Site();
        await LogIn(site, "VipLogin.aspx", "VipLogin", "sunjiu", "newpass1", "7777");
        const string path = "UserCenter.aspx?x=password&url=changepass";
        page = await site.Get(path);
        Assert.Contains(Alert("旧密码填写不正确，请重新填写！。"), await site.Submit(path, page, "UserCenter$ctl00$password", "wrong", "UserCenter$ctl00$password1", "third33", "UserCenter$ctl00$UpdatePwd", "修改"));
        Assert.Contains(Alert("恭喜您密码修改成功，您需要重新登录才能生效！"), await site.Submit(path, page, "UserCenter$ctl00$password", "newpass1", "UserCenter$ctl00$password1", "third33", "UserCenter$ctl00$UpdatePwd", "修改"));
        Assert.Contains("<span id=\"UserCenter_ctl00_UserName\">sunjiu</span>", await LogIn(new Site(), "VipLogin.aspx", "VipLogin", "sunjiu", "third33", "7777"));
    }

    [Fact]
    public async Task ProfileIsShownAndSaved()
    {
        var site = new Site().AsMember(NewMember("wushi"));
        const string path = "UserCenter.aspx?x=profile&url=profile";
        string page = await site.Get(path);
        Assert.Contains("<span id=\"UserCenter_ctl00_GroupName\">会员</span>", page);
        page = await site.Submit(path, page, "UserCenter$ctl00$useremail", "wushi@example.com", "UserCenter$ctl00$realname", "吴十", "UserCenter$ctl00$Question", "您的出生地？",
            "UserCenter$ctl00$answer", "苏州", "UserCenter$ctl00$Update", "保存");
        Assert.Contains(Alert("配置保存成功！"), page);
        Assert.Contains("value=\"吴十\"", await site.Get(path));
        Assert.Equal("wushi@example.com|您的出生地？", Site.Sql("select useremail, quesion from [user] where username='wushi'"));
        string answer = Site.Sql("select answer from [user] where username='wushi'");
        await site.Submit(path, await site.Get(path), "UserCenter$ctl00$useremail", "wushi@example.org", "UserCenter$ctl00$realname", "吴十", "UserCenter$ctl00$Question", "您的出生地？",
            "UserCenter$ctl00$answer", "", "UserCenter$ctl00$Update", "保存");
        Assert.Equal("wushi@example.org|" + answer, Site.Sql("select useremail, answer from [user] where username='wushi'"));
    }

    [Fact]
    public async Task MyOrdersAreListedWithTheirStates()
    {
        string page = await new Site().AsMember("zhangsan").Get("UserCenter.aspx?x=order&url=goods");
        Assert.Matches("</span> DD20260615002</td><td><span id=\"UserCenter_ctl00_OrderList_ctl\\d+_Label1_\\d+\">护眼台灯C3</span>", page);
        Assert.DoesNotContain("DD20260720003", page);
        Assert.Contains("style=\"color:red;\">已发货</span>", page);
        Assert.Contains("href=\"/modules/product/s/sentorder.aspx?mo=2\"", page);
    }

    [Fact]
    public async Task MyOrdersFoundByTheRecipientStayFoundOnPaging()
    {
        var site = new Site().AsMember("zhangsan");
        const string path = "UserCenter.aspx?x=order&url=goods";
        string page = await site.Post(path, "UserCenter$ctl00$text_Search", "李梅", "UserCenter$ctl00$search_But", "搜索");
        Assert.Contains("DD20260615002", page);
        Assert.DoesNotContain("DD20260502001", page);
        page = await site.Submit(path, page, "__EVENTTARGET", "UserCenter$ctl00$Pager", "__EVENTARGUMENT", "1");
        Assert.Contains("DD20260615002", page);
        Assert.DoesNotContain("DD20260502001", page);
    }

    [Fact]
    public async Task MyDepositsAndAnOfflineRemittanceShowToTheMemberAndTheAdmin()
    {
        string name = NewMember("zhengyi");
        var site = new Site().AsMember(name);
        string path = "Remittance.aspx?id=1&url=1";
        string page = await site.Get(path);
        Assert.Contains("<option value=\"1\">银行汇款</option>", page);
        Assert.Contains(Alert("汇款人姓名不能为空\\r\\n汇款账号不能为空\\r\\n汇款金额不能为空\\r\\n"), await site.Submit(path, page, "Remittance$paymethord", "1", "Remittance$InsertOrderNotice", "提交"));
        // Saved, the page goes on to billsuccess.aspx, a page this shop never had (404).
        await Assert.ThrowsAnyAsync<Exception>(() => site.Submit(path, page, "Remittance$paymethord", "1", "Remittance$remitname", "郑一", "Remittance$banknum", "6222000011112222",
            "Remittance$remitmoney", "260", "Remittance$tradenum", "T20261201", "Remittance$remitdate", "2026-12-01", "Remittance$InsertOrderNotice", "提交"));
        Assert.EndsWith("/billsuccess.aspx", site.Location.AbsolutePath);
        Assert.Equal("260|2026-12-01|0", Site.Sql("select deposits, actiondate, substatut from deposit where username='" + name + "'"));
        Site.Sql("insert into [user] (username, password, actiondate) values ('zhenger', 'x', '2020-01-01')");
        Site.Sql("insert into deposit (username, deposits, orderid) values ('zhenger', 88, 7), ('" + name + "', 99, 7)");
        await Assert.ThrowsAnyAsync<Exception>(() => site.Submit("Remittance.aspx?id=1&url=7", page, "Remittance$paymethord", "1", "Remittance$remitname", "郑一", "Remittance$banknum", "6222000011112222",
            "Remittance$remitmoney", "12.5", "Remittance$InsertOrderNotice", "提交"));
        Assert.EndsWith("/billsuccess.aspx", site.Location.AbsolutePath);
        Assert.Equal("zhenger:0 zhengyi:1", Site.Sql("select group_concat(username || ':' || flag, ' ') from deposit where orderid=7"));
        Assert.Equal("12.5", Site.Sql("select deposits from deposit where username='" + name + "' and deposits<>260 and orderid=0"));
        Assert.Contains(name + " 260 2026-12-01", await new Site().AsAdmin().Get("Admin/User/Notice_Deposit.aspx"));
        Assert.Contains("<td>260</td><td>2026-12-01</td>", await site.Get("UserCenter.aspx?x=mydeposit&url=mydeposit"));
    }

    [Fact]
    public async Task PointsPageOpens()
    {
        Assert.Contains("<h3>积分查询</h3>", await new Site().Get("IntegralInquires.aspx"));
    }

    [Theory]
    [InlineData("UserCenter.aspx?x=profile&url=profile", "/Login.aspx")]
    [InlineData("UserCenter.aspx?x=order&url=goods", "/Login.aspx")]
    [InlineData("UserCenter.aspx?x=mydeposit&url=mydeposit", "/Login.aspx")]
    [InlineData("UserCenter.aspx?x=password&url=changepass", "/Login.aspx")]
    [InlineData("Remittance.aspx?id=1&url=1", "/Login.aspx")]
    public async Task LoggedOutVisitorIsSentToLogIn(string path, string login)
    {
        var site = new Site();
        await site.Get(path);
        Assert.Equal(login, site.Location.AbsolutePath);
    }

    [Theory]
    [InlineData("Login.aspx", "Login", "zhangsan", "用户名或密码错误或所登录的用户非文章录入员！", "验证码错误！", "user")]
    [InlineData("VipLogin.aspx", "VipLogin", "lisi", "您输入的用户名或登录密码有误,请重新填写！", "您输入的验证码有误，请重新输入！", "ForumUser")]
    public async Task ACaptchaServesOneLogInAndTheLogInCookieIsHttpOnly(string path, string prefix, string name, string wrong, string codeError, string cookie)
    {
        var site = new Site();
        string page = await site.Get(path);
        string[] right = { prefix + "$UserName", name, prefix + "$PassWord", "123456", prefix + "$Number", "7777", prefix + "$Login", "登录" };
        Assert.Contains(Alert(codeError), await site.Submit(path, page, right));
        Assert.Contains(Alert(wrong), await LogIn(site, path, prefix, name, "wrong", "7777"));
        Assert.Contains(Alert(codeError), await site.Submit(path, page, right));
        await LogIn(site, path, prefix, name, "123456", "7777");
        Assert.True(site.Cookie(cookie).HttpOnly);
    }

    [Fact]
    public async Task LogInAndRegistrationRefuseWhatTheyCheck()
    {
        Assert.Contains(Alert("验证码错误！"), await LogIn(new Site(), "Login.aspx", "Login", "zhangsan", "123456", "1234"));
        Assert.Contains(Alert("请输入用户名！"), await LogIn(new Site(), "Login.aspx", "Login", "", "123456", "7777"));
        Assert.Contains(Alert("用户名或密码错误或所登录的用户非文章录入员！"), await LogIn(new Site(), "Login.aspx", "Login", "zhangsan", "wrong", "7777"));
        Assert.Contains(Alert("您输入的验证码有误，请重新输入！"), await LogIn(new Site(), "VipLogin.aspx", "VipLogin", "lisi", "123456", "1234"));
        Assert.Contains(Alert("请输入登录密码！"), await LogIn(new Site(), "VipLogin.aspx", "VipLogin", "lisi", "", "7777"));
        var site = new Site();
        Assert.Contains(Alert("对不起，此用户名已被单位或个人使用！"), await site.Post("Regual.aspx", "Register$username", "lisi", "Register$PassWord", "x", "Register$Sex", "0",
            "Register$CheckBox1", "on", "Register$Register", "注册"));
        Assert.Contains(Alert("对不起，请认真填写用户协议！"), await site.Post("Regual.aspx", "Register$username", "newbie", "Register$PassWord", "x", "Register$Sex", "0", "Register$Register", "注册"));
        Assert.Equal("0", Site.Sql("select count(*) from [user] where username='newbie'"));
    }
}
