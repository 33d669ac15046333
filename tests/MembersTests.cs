using System.Text.RegularExpressions;

namespace Shop.Tests;

/// <summary>Members, grades, deposits and mail in the admin.</summary>
public class MembersTests
{
    static string Alert(string text) => "alert('" + text + "')";

    /// <summary>The "To:" lines of the mails that the local mail server has received.</summary>
    static string[] MailsTo()
    {
        string log = Environment.GetEnvironmentVariable("SHOP_MAIL") ?? "/tmp/shop-test/mail.log";
        return File.Exists(log) ? Regex.Matches(File.ReadAllText(log), "^To: (.*)$", RegexOptions.Multiline).Select(m => m.Groups[1].Value.Trim()).ToArray() : new string[0];
    }

    [Fact]
    public async Task MemberListSearchesSelectsAllAndDeletesTheTickedOnes()
    {
        Site.Sql("insert into [user] (username, password, nickname, actiondate) values ('zhaoliu', 'x', '老赵', '2026-05-01 08:00:00')");
        string id = Site.Sql("select id from [user] where username='zhaoliu'");
        var site = new Site().AsAdmin();
        const string path = "Admin/User/User_List.aspx";
        string page = await site.Post(path, "namekey", "赵", "Fuzzy", "on", "query", "查询");
        Assert.Contains(">zhaoliu</a>", page);
        Assert.DoesNotContain(">lisi</a>", page);
        Assert.DoesNotContain(">lisi</a>", await site.Submit(path, page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "1"));
        page = await site.Submit(path, page, "SelectAll", "全选");
        Assert.Contains("checked=\"checked\"", page);
        page = await site.Submit(path, page, "ProList$ctl01$H_tdclass", "on", "DeletePro", "删除所选");
        Assert.DoesNotContain(">zhaoliu</a>", page);
        Assert.Contains(">lisi</a>", await site.Get(path));
        Assert.Equal("0", Site.Sql("select count(*) from [user] where username='zhaoliu'"));
        Site.Sql("insert into [user] (username, password, actiondate) values ('zhaoliu2', 'x', '2026-05-01 08:00:00')");
        Assert.NotEqual(id, Site.Sql("select id from [user] where username='zhaoliu2'"));
    }

    [Fact]
    public async Task EditedMemberIsSavedWithTheProvinceAndCityChosen()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/User/Edit_User.aspx?userID=3";
        string page = await site.Get(path);
        Assert.Contains("value=\"王五\"", page);
        page = await site.Submit(path, page, "__EVENTTARGET", "TPL_prov", "TPL_prov", "浙江省", "sex", "man");
        Assert.Contains("<option value=\"宁波市\">宁波市</option>", page);
        Assert.DoesNotContain("深圳市", page);
        page = await site.Submit(path, page, "TPL_prov", "浙江省", "TPL_city", "宁波市", "realname", "王小五", "useremail", "wangwu@example.com", "quesion", "您最喜欢的颜色？",
            "sex", "woman", "address", "宁波市江北路5号", "SelectGrade", "2", "Save", "保存");
        Assert.Contains(Alert("修改成功!"), page);
        Assert.Equal("王小五|浙江省|宁波市|2|1|E10ADC3949BA59ABBE56E057F20F883E", Site.Sql("select realname, TPL_prov, TPL_city, vip, sex, password from [user] where id=3"));
        Assert.Contains("王小五", await site.Get("Admin/User/User_List.aspx"));
    }

    [Fact]
    public async Task EditedMemberKeepsWhatTheSaveDoesNotChange()
    {
        Site.Sql("insert into [user] (username, password, vip, TPL_prov, TPL_city, recepit, actiondate) values ('keep19', 'x', 2, '广东省', '深圳市', '李梅', '2026-05-01 08:00:00')");
        var site = new Site().AsAdmin();
        string path = "Admin/User/Edit_User.aspx?userID=" + Site.Sql("select id from [user] where username='keep19'");
        string page = await site.Get(path);
        page = await site.Submit(path, page, Site.TextFields(page).Concat(Site.Selections(page)).Concat(new[] { "sex", "man", "mobile", "13900000019", "Save", "保存" }).ToArray());
        Assert.Contains(Alert("修改成功!"), page);
        Assert.Equal("13900000019|广东省|深圳市|2|李梅", Site.Sql("select mobile, TPL_prov, TPL_city, vip, recepit from [user] where username='keep19'"));
    }

    [Fact]
    public async Task GradesAreAddedEditedAndDeletedWithTheirScoreColumns()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/User/Grade_User.aspx";
        string page = await site.Get(path);
        Assert.Contains("value=\"5\" name=\"price\"", page);
        page = await site.Submit(path, page, "grpname", "钻石会员", "grpscore", "5000", "grporder", "3", "price", "5", "Grade", "3", "ManageAdd", "添加");
        Assert.Contains(Alert("用户组添加成功!"), page);
        Assert.Contains("value=\"钻石会员\"", page);
        Assert.Equal("0", Site.Sql("select userfile5 from user_list where username='lisi'"));

        string item = Site.Item(page, "钻石会员");
        page = await site.Submit(path, page, item + "$grpname", "黑钻会员", item + "$grpscore", "8000", item + "$grporder", "3", item + "$price", "6", item + "$Grade", "3", item + "$Update", "修改");
        Assert.Contains(Alert("用户组修改成功!"), page);
        Assert.Equal("黑钻会员|8000", Site.Sql("select name, grpscore from grpclass where price=6"));
        Assert.Equal("0", Site.Sql("select userfile6 from user_list where username='lisi'"));

        page = await site.Submit(path, page, Site.Item(page, "黑钻会员") + "$Delete", "删除");
        Assert.Contains(Alert("会员组删除成功!"), page);
        Assert.DoesNotContain("黑钻会员", page);
        Assert.DoesNotContain("userfile5", Site.Sql("select sql from sqlite_master where name='user_list'"));
        Assert.DoesNotContain("userfile6", Site.Sql("select sql from sqlite_master where name='user_list'"));

        const string columns = "id, name, zhekou, code, groupzz, grpscore, grporder, price, Grade, grpstar";
        Site.Sql("create table grpclass_kept as select " + columns + " from grpclass; delete from grpclass;");
        try
        {
            Assert.Contains("name=\"grpname\"", await site.Get(path));
        }
        finally
        {
            Site.Sql("insert into grpclass (" + columns + ") select " + columns + " from grpclass_kept; drop table grpclass_kept;");
        }
    }

    [Fact]
    public async Task RequiredRegistrationFieldsAreSavedAndShownAgain()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/User/Reg/User_Set.aspx";
        string page = await site.Post(path, "Sex", "SexYes", "TPL", "TPLYes", "Address", "AddressNo", "useremail", "useremailYes", "realname", "realnameYes",
            "usertel", "usertelNo", "mobile", "mobileNo", "userqq", "userqqNo", "Save", "保存");
        Assert.Contains(Alert("用户设置修改成功!"), page);
        page = await site.Get(path);
        Assert.Contains("id=\"SexYes\" type=\"radio\" name=\"Sex\" value=\"SexYes\" checked=\"checked\"", page);
        Assert.Contains("id=\"AddressNo\" type=\"radio\" name=\"Address\" value=\"AddressNo\" checked=\"checked\"", page);
        Assert.Equal("1|1|0|0", Site.Sql("select isgender, istel, isaddress, ismobile from isuser"));
    }

    [Fact]
    public async Task MessageGoesToEveryMember()
    {
        Assert.Contains(Alert("操作成功!"), await new Site().AsAdmin().Post("Admin/User/Advertising_User.aspx", "book", "十二月全场八折", "Save", "发送"));
        Assert.Equal("0", Site.Sql("select count(*) from [user] where book<>'十二月全场八折'"));
    }

    [Fact]
    public async Task DepositIsAddedListedNotedHandledAndRaisesTheBalance()
    {
        var site = new Site().AsAdmin();
        string page = await site.Post("Admin/User/Input_Depost.aspx?UserID=lisi", "deposit", "120", "Content", "柜台充值", "Save", "充值");
        Assert.Contains(Alert("充值记录添加成功！") + ";</script><script type=\"text/javascript\">window.close();", page);
        Assert.Matches("lisi <span id=\"Deposit_ctl0\\d_realname_\\d\">李四</span> <span id=\"Deposit_ctl0\\d_deposit_\\d\">320</span>[^<]*<span[^>]*>0</span> <span[^>]*>320</span>",
            await site.Get("Admin/User/Pre_Deposits.aspx"));

        page = await site.Post("Admin/User/Notice_Deposit.aspx", "realname", "lisi", "query", "查询");
        Assert.Contains("lisi 120 ", page);
        Assert.DoesNotContain("zhangsan", page);
        Assert.DoesNotContain("zhangsan", await site.Submit("Admin/User/Notice_Deposit.aspx", page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "1"));
        string id = Site.Sql("select id from deposit where content='柜台充值'");
        Assert.Contains("<span id=\"content\">柜台充值</span>", await site.Get("Admin/User/Note_Deposit.aspx?id=" + id));
        page = await site.Get("Admin/User/Notice_Deposit.aspx");
        Assert.Contains(Alert("预存款更改成功!"), await site.Submit("Admin/User/Notice_Deposit.aspx", page, "Deposit$ctl01$update", "处理"));
        Assert.Equal("1", Site.Sql("select substatut from deposit where id=" + id));
        await site.Post("Admin/User/Input_Depost.aspx?UserID=wangwu", "deposit", "100000.01", "Content", "大额充值", "Save", "充值");
        Assert.Equal("100000.01", Site.Sql("select deposits from deposit where content='大额充值'"));
    }

    [Fact]
    public async Task PrepaymentsAreFoundByRealNameAndOneMembersDepositsDeleted()
    {
        var site = new Site().AsAdmin();
        string page = await site.Post("Admin/User/Pre_Deposits.aspx", "realname", "张", "query", "查询");
        Assert.Contains(">张三</span>", page);
        Assert.DoesNotContain("李四", page);
        Assert.DoesNotContain("李四", await site.Submit("Admin/User/Pre_Deposits.aspx", page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "1"));
        Site.Sql("insert into [user] (username, password, realname, actiondate) values ('rich91', 'x', '富翁', '2020-01-01')");
        Site.Sql("insert into deposit (username, deposits, uid, ischange) select username, 1234567.89, id, 3 from [user] where username='rich91'");
        Assert.Matches(">富翁</span> <span id=\"Deposit_ctl01_deposit_0\">1234567.89</span>", await site.Post("Admin/User/Pre_Deposits.aspx", "realname", "富翁", "query", "查询"));

        const string path = "Admin/User/Single_Deposit_User.aspx?UserName=zhangsan";
        page = await site.Get(path);
        Assert.Contains("150 2026-04-01 10:00:00 银行汇款", page);
        Assert.DoesNotContain("lisi", page);
        page = await site.Submit(path, page, "SelectAll", "全选");
        Assert.Contains("checked=\"checked\"", page);
        page = await site.Submit(path, page, "Deposit$ctl01$select", "on", "DeletePro", "删除所选");
        Assert.Contains(Alert("删除成功！"), page);
        Assert.DoesNotContain("银行汇款", page);
        Assert.Contains("开户预存", page);
    }

    [Fact]
    public async Task RightAnswerMarksTheMemberAndMailsTheShopAndAWrongOneDoesNot()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/User/RetrievePassWord.aspx";
        int mails = MailsTo().Length;
        string page = await site.Post(path, "UserName", "lisi", "ProBlem", "您最喜欢的颜色？", "Answer", "红色", "FindPassWord", "找回密码");
        Assert.DoesNotContain("alert(", page);
        Assert.Equal("0", Site.Sql("select findpassword from [user] where username='lisi'"));
        Assert.Equal(mails, MailsTo().Length);

        page = await site.Post(path, "UserName", "lisi", "ProBlem", "您最喜欢的颜色？", "Answer", "蓝色", "FindPassWord", "找回密码");
        Assert.Contains(Alert("操作成功!请您与客服协商密码问题!"), page);
        Assert.Equal("1", Site.Sql("select findpassword from [user] where username='lisi'"));
        Assert.Equal("shop@mail.example", MailsTo().Last());
    }

    [Fact]
    public async Task MailingListIsSearchedAndTheTickedAddressesDeleted()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/Catalogue/EmailList.aspx";
        string page = await site.Post(path, "selectkey", "李", "query", "查询");
        Assert.Contains("lisi@example.com", page);
        Assert.DoesNotContain("zhangsan@example.com", page);
        page = await site.Submit(path, await site.Get(path), "SelectAll", "全选");
        Assert.Contains("value=\"反选\"", page);
        page = await site.Submit(path, page, "EmailList$ctl03$CheckBox_Account", "on", "DeletePro", "删除所选");
        Assert.Contains(Alert("邮件列表删除成功!"), page);
        Assert.DoesNotContain("wangwu@example.com", page);
        Assert.Contains("lisi@example.com", page);
    }

    [Fact]
    public async Task MassMailGoesToEachAddressFromTheSavedSender()
    {
        var site = new Site().AsAdmin();
        string page = await site.Get("Admin/Catalogue/SetEmail.aspx");
        Assert.Contains("value=\"shop@mail.example\"", page);
        string port = Regex.Match(page, "value=\"(\\d+)\" name=\"webbj6\"").Groups[1].Value;
        Assert.Contains(Alert("邮件参数修改成功!"), await site.Submit("Admin/Catalogue/SetEmail.aspx", page, "webbj5", "127.0.0.1", "webbj6", port, "webbj7", "shop",
            "webbj8", "", "webbj9", "notice@mail.example", "Save", "保存"));
        Assert.Contains("value=\"notice@mail.example\"", await site.Get("Admin/Catalogue/SetEmail.aspx"));

        int mails = MailsTo().Length;
        Assert.Contains(Alert("恭喜您，邮件群发成功"), await site.Post("Admin/Catalogue/Cluster.aspx", "tomail", "a1@example.com,b2@example.com", "Title", "新品上市", "content", "灯具新品", "Send", "发送"));
        Assert.Equal(new[] { "a1@example.com", "b2@example.com" }, MailsTo().Skip(mails));
        Assert.Contains("From: notice@mail.example", File.ReadAllText(Environment.GetEnvironmentVariable("SHOP_MAIL") ?? "/tmp/shop-test/mail.log"));
    }

    [Theory]
    [InlineData("User/User_List.aspx", "对不起，您没有登陆或者登陆时间太长！")]
    [InlineData("User/Edit_User.aspx?userID=1", "请登录您的账户!")]
    [InlineData("User/Grade_User.aspx", "登录信息有误!")]
    [InlineData("User/Reg/User_Set.aspx", "登录信息有误!")]
    [InlineData("User/Advertising_User.aspx", "您没有登录,请登录!")]
    [InlineData("User/Notice_Deposit.aspx", "登录信息有误!")]
    [InlineData("User/Input_Depost.aspx?UserID=lisi", "对不起，您没有登陆或者登陆时间太长！")]
    [InlineData("User/Note_Deposit.aspx?id=1", "登录信息有误!")]
    [InlineData("User/Pre_Deposits.aspx", "请重新登陆")]
    [InlineData("User/Single_Deposit_User.aspx?UserName=lisi", "您尚未登录或者已经过期！")]
    [InlineData("Catalogue/EmailList.aspx", "您还没有登陆或已退出,请先登陆")]
    [InlineData("Catalogue/Cluster.aspx", "您还没有登陆或已退出,请先登陆")]
    [InlineData("Catalogue/SetEmail.aspx", "您还没有登陆或已退出,请先登陆")]
    public async Task LoggedOutVisitorIsSentToLogIn(string path, string message)
    {
        string page = await new Site().Get("Admin/" + path);
        Assert.Contains(Alert(message) + ";location.href='/Admin/Login.aspx'", page);
        Assert.DoesNotContain("<form", page);
    }

    [Fact]
    public async Task MemberPagesRefuseEmptyFieldsAndMissingArguments()
    {
        var site = new Site().AsAdmin();
        Assert.Contains(Alert("你没有输入充值金额！"), await site.Post("Admin/User/Input_Depost.aspx?UserID=lisi", "deposit", "", "Save", "充值"));
        Assert.Contains(Alert("修改失败,请选择要更改的会员!"), await site.Get("Admin/User/Edit_User.aspx"));
        Assert.Contains(Alert("系统错误，请重试！"), await site.Get("Admin/User/Single_Deposit_User.aspx"));
        const string path = "Admin/User/RetrievePassWord.aspx";
        Assert.Contains(Alert("操作失败!请选择问题!"), await site.Post(path, "UserName", "lisi", "ProBlem", "", "Answer", "蓝色", "FindPassWord", "找回密码"));
        Assert.Contains(Alert("操作失败!请输入提示问题答案!"), await site.Post(path, "UserName", "lisi", "ProBlem", "您最喜欢的颜色？", "Answer", "", "FindPassWord", "找回密码"));
        Assert.Contains(Alert("操作失败!请输入用户名!"), await site.Post(path, "UserName", "", "ProBlem", "您最喜欢的颜色？", "Answer", "蓝色", "FindPassWord", "找回密码"));
    }
}
