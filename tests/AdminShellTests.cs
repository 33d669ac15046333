using System.Text.RegularExpressions;

namespace Shop.Tests;

/// <summary>Admin log-in (/Admin/Login.aspx) and the admin home (/Admin/Default.aspx).</summary>
public class AdminShellTests
{
    // The test host draws its captcha from CAPTCHA_CHARS=7, so the code shown is 7777.
    internal static async Task<string> LogIn(Site site, string name, string password, string code)
    {
        string page = await site.Get("Admin/Login.aspx");
        await site.Get("Captcha.ashx");
        return await site.Submit("Admin/Login.aspx", page, "UserName", name, "PassWord", password, "Number", code, "Login.x", "1", "Login.y", "1");
    }

    [Fact]
    public async Task LogInWithTheCaptchaShownOpensTheAdminHome()
    {
        var site = new Site();
        string home = await LogIn(site, "admin", "admin", "7777");
        Assert.EndsWith("/Admin/Default.aspx", site.Location.AbsolutePath);
        Assert.Contains("<span id=\"Manager\">admin</span>", home);
    }

    [Theory]
    [InlineData("", "admin", "7777", "请输入用户名！")]
    [InlineData("admin", "", "7777", "请输入密码！")]
    [InlineData("admin", "admin", "", "请输入验证码！")]
    [InlineData("admin", "admin", "1234", "验证码错误！")]
    [InlineData("admin", "wrong", "7777", "用户名或密码错误！")]
    public async Task LogInErrorsAreAlertedAndLogNobodyIn(string name, string password, string code, string alert)
    {
        var site = new Site();
        string page = await LogIn(site, name, password, code);
        Assert.Contains("alert('" + alert + "')", page);
        await site.Get("Admin/Default.aspx");
        Assert.EndsWith("/Admin/Login.aspx", site.Location.AbsolutePath);
    }

    [Fact]
    public async Task ACaptchaServesOneLogInAndTheLogInCookieIsHttpOnly()
    {
        var site = new Site();
        string page = await site.Get("Admin/Login.aspx");
        string[] right = { "UserName", "admin", "PassWord", "admin", "Number", "7777", "Login.x", "1", "Login.y", "1" };
        Assert.Contains("alert('验证码错误！')", await site.Submit("Admin/Login.aspx", page, right));
        Assert.Contains("alert('用户名或密码错误！')", await LogIn(site, "admin", "wrong", "7777"));
        Assert.Contains("alert('验证码错误！')", await site.Submit("Admin/Login.aspx", page, right));
        await LogIn(site, "admin", "admin", "7777");
        Assert.True(site.Cookie("QXmanCook").HttpOnly);
    }

    [Fact]
    public async Task AdminHomeShowsMenuShortcutsAndCounts()
    {
        string home = await new Site().AsAdmin().Get("Admin/Default.aspx");
        Assert.Contains("<a href='Content.aspx'>系统管理</a>", home);
        Assert.Contains("<a href='User/User_List.aspx' target='_self'>会员列表</a>", home);
        Assert.DoesNotContain("代客下单", home);
        Assert.Contains("<span id=\"Manager\">admin</span>", home);
        Assert.Contains("<span id=\"UserCount\">" + Site.Sql("select count(*) from [user]") + "</span>", home);
        Assert.Contains("<span id=\"Deposits\">" + Site.Sql("select sum(deposits) from deposit") + "</span>", home);
        Assert.Contains("<span id=\"OrderSumPaid\">3</span>", home);
        foreach (Match link in Regex.Matches(home, "href='([^']+\\.aspx)'"))
            Assert.DoesNotContain("alert(", await new Site().AsAdmin().Get("Admin/" + link.Groups[1].Value));
    }

    [Fact]
    public async Task LoggedOutVisitorIsSentToLogIn()
    {
        var site = new Site();
        await site.Get("Admin/Default.aspx");
        Assert.Equal("/Admin/Login.aspx", site.Location.AbsolutePath);
        Assert.Equal("?ReUrl=/Admin/Default.aspx", site.Location.Query);
    }

    [Fact]
    public async Task LogOutSendsTheAdminPagesBackToLogIn()
    {
        var site = new Site().AsAdmin();
        await site.Post("Admin/Default.aspx", "__EVENTTARGET", "Logout");
        Assert.Equal("/Admin/Login.aspx", site.Location.AbsolutePath);
        await site.Get("Admin/Default.aspx");
        Assert.Equal("/Admin/Login.aspx", site.Location.AbsolutePath);
    }
}
