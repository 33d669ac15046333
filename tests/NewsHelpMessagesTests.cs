using System.Text.RegularExpressions;

namespace Shop.Tests;

/// <summary>News, help articles and guest messages in the admin, with the pager and editor stand-ins.</summary>
public class NewsHelpMessagesTests
{
    const string News = "Admin/News/";

    static string Alert(string text) => "alert('" + text + "')";

    /// <summary>The name of the check box in the list item that starts with <paramref name="text"/>.</summary>
    static string Tick(string page, string text)
    {
        Match m = Regex.Match(page, "name=\"([^\"]+)\" />\\s*(?:<[^>]+>)?" + Regex.Escape(text));
        Assert.True(m.Success, "no list item shows " + text);
        return m.Groups[1].Value;
    }

    [Fact]
    public async Task AddedNewsIsSavedWithItsCategory()
    {
        var site = new Site().AsAdmin();
        string page = await site.Post(News + "News_Add.aspx", "newsname", "展会快讯", "addname", "小李", "FCKeditor1", "<p>广州灯展开幕</p>", "category", "2", "Save", "保存");
        Assert.Contains(Alert("恭喜您，添加新闻成功") + ";location.href='NewsList.aspx'", page);
        await site.Post(News + "News_Add.aspx", "Remove", "取消");
        Assert.EndsWith("/Admin/News/NewsList.aspx", site.Location.AbsolutePath);
        string edit = await site.Get(News + "News_Edit.aspx?id=" + Site.Sql("select newsid from news where newsname='展会快讯'"));
        Assert.Contains("value=\"小李\"", edit);
        Assert.Contains("&lt;p&gt;广州灯展开幕&lt;/p&gt;</textarea>", edit);
        Assert.Matches("<select name=\"category\" id=\"category\">\\s*<option value=\"2\">行业动态</option>", edit);
    }

    [Fact]
    public async Task EditedNewsIsSavedAndListedUnderItsCategory()
    {
        var site = new Site().AsAdmin();
        const string path = News + "News_Edit.aspx?id=5";
        Assert.Contains("value=\"灯饰新闻5\"", await site.Get(path));
        Assert.Contains(Alert("修改成功!"), await site.Post(path, "newsname", "灯饰新闻五", "addname", "编辑部", "FCKeditor1", "改过的内容", "category", "1", "Save", "保存"));
        Assert.Contains("改过的内容</textarea>", await site.Get(path));
        Assert.Matches("灯饰新闻五</a>\\s*\\[<span[^>]*>公司新闻</span>\\]", await site.Get(News + "NewsList.aspx"));
        await site.Post(path, "Remove", "取消");
        Assert.EndsWith("/Admin/News/NewsList.aspx", site.Location.AbsolutePath);
        await site.Get(News + "News_Edit.aspx?id=");
        Assert.EndsWith("/Admin/News/NewsList.aspx", site.Location.AbsolutePath);
    }

    [Fact]
    public async Task NewsListPagesSelectsAllAndDeletesTheTickedOnes()
    {
        var site = new Site().AsAdmin();
        const string path = News + "NewsList.aspx";
        string page = await site.Get(path);
        Assert.Equal(10, Regex.Matches(page, "type=\"checkbox\"").Count);
        string second = await site.Submit(path, page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "2");
        Assert.Contains("<span>2</span>", second);
        Assert.Contains(">灯饰新闻15</a>", second);
        Assert.DoesNotContain(">灯饰新闻4</a>", second);

        string all = await site.Submit(path, page, "SelectAll", "全部选择");
        Assert.Equal(10, Regex.Matches(all, "checked=\"checked\"").Count);
        Assert.Contains("value=\"取消选择\"", all);

        page = await site.Submit(path, page, Tick(page, "<a href='News_Edit.aspx?id=3'>"), "on", "DeletePro", "删除所选");
        Assert.Contains(Alert("删除成功!"), page);
        Assert.DoesNotContain(">灯饰新闻3</a>", page);
        Assert.Contains(">灯饰新闻4</a>", page);
    }

    [Fact]
    public async Task NewsCategoriesAreAddedEditedAndDeletedAndTheNewsIndexRebuilt()
    {
        var site = new Site().AsAdmin();
        const string path = News + "NewsClass.aspx";
        string page = await site.Post(path, "category", "促销活动", "categoryorder", "3", "photo", "", "Add", "添加");
        Assert.Contains(Alert("添加成功！"), page);
        Assert.Contains("<li>促销活动</li>", await site.Get("Template/PcTemplate/Default/Html/newindexHtml.html"));
        Assert.Contains("<option value=\"" + Site.Sql("select categoryid from newclass where category='促销活动'") + "\">促销活动</option>", await site.Get(News + "News_Add.aspx"));

        string item = Site.Item(page, "促销活动");
        page = await site.Submit(path, page, item + "$category", "节日促销", item + "$categoryorder", "3", item + "$photo", "", item + "$Update", "修改");
        Assert.Contains("value=\"节日促销\"", page);
        Assert.Contains("<li>节日促销</li>", await site.Get("Template/PcTemplate/Default/Html/newindexHtml.html"));

        page = await site.Submit(path, page, Site.Item(page, "节日促销") + "$Delete", "删除");
        Assert.Contains(Alert("删除成功！"), page);
        Assert.DoesNotContain("节日促销", page);
        Assert.DoesNotContain("节日促销", await site.Get("Template/PcTemplate/Default/Html/newindexHtml.html"));
    }

    [Fact]
    public async Task HelpArticlesAreAddedToAClassAndClassesAddedRenamedAndDeleted()
    {
        var site = new Site().AsAdmin();
        const string path = News + "Add_Help.aspx";
        await site.Post(path, "Title", "如何退换货", "classs", "2", "FCKeditor1", "七天无理由退换", "Save", "保存");
        Assert.Equal("2|七天无理由退换", Site.Sql("select classid, content from helparticle where title='如何退换货'"));

        await site.Post(path, "HClassName", "售后服务", "HelpInsert", "添加");
        string id = Site.Sql("select classid from helpclass where classs='售后服务'");
        string page = await site.Submit(path, await site.Get(path), "__EVENTTARGET", "HelpClass", "HelpClass", id);
        Assert.Contains("value=\"售后服务\" name=\"HClassName\"", page);
        page = await site.Submit(path, page, "HelpClass", id, "HClassName", "售后保障", "HelpUpdate", "修改");
        Assert.Contains("<option value=\"" + id + "\">售后保障</option>", await site.Get(path));

        page = await site.Submit(path, await site.Get(path), "__EVENTTARGET", "HelpClass", "HelpClass", id);
        await site.Submit(path, page, "HelpClass", id, "HelpDelete", "删除");
        Assert.DoesNotContain("售后保障", await site.Get(path));
    }

    [Fact]
    public async Task HelpListShowsClassNamesPagesAndDeletesTheTickedOnes()
    {
        var site = new Site().AsAdmin();
        const string path = News + "Bottom_Help.aspx";
        string page = await site.Get(path);
        Assert.Matches("帮助文章2\\s*\\[<span[^>]*>购物指南</span>\\]", page);
        Assert.Contains("帮助文章15", await site.Submit(path, page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "2"));

        page = await site.Submit(path, page, Tick(page, "帮助文章4\n"), "on", "DeletePro", "删除所选");
        Assert.Contains(Alert("删除成功！"), page);
        Assert.DoesNotContain("帮助文章4\n", page);
    }

    [Fact]
    public async Task GuestMessagesListNewestFirstPageAndDeleteTheTickedOnes()
    {
        var site = new Site().AsAdmin();
        const string path = News + "ManageMessage.aspx";
        string page = await site.Get(path);
        Assert.True(page.IndexOf("留言内容11<") < page.IndexOf("留言内容10<"));
        Assert.DoesNotContain("留言内容1<", page);
        Assert.Contains("留言内容1<", await site.Submit(path, page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "2"));

        Assert.Equal(10, Regex.Matches(await site.Submit(path, page, "SelectAll", "SelectAll全选"), "checked=\"checked\"").Count);
        page = await site.Submit(path, page, Tick(page, "留言内容9<"), "on", "DeletePro", "删除");
        Assert.DoesNotContain("留言内容9<", page);
        Assert.Contains("留言内容8<", page);
    }

    [Fact]
    public async Task OneMessageIsRepliedDeletedAndItsSenderBannedAndUnbanned()
    {
        var site = new Site().AsAdmin();
        const string path = News + "Message_Reply.aspx?Number=1&MessageID=7";
        string page = await site.Get(path);
        Assert.Contains(">留言内容7</textarea>", page);
        await site.Submit(path, page, "words", "留言内容七", "reply", "已回复", "state", "IsYes", "MessageUpdate", "保存");
        page = await site.Get(path);
        Assert.Contains(">已回复</textarea>", page);
        Assert.Contains("value=\"IsYes\" checked=\"checked\"", page);

        await site.Get(News + "Message_Reply.aspx?Number=2&MessageID=6");
        Assert.Equal("0", Site.Sql("select count(*) from words where id=6"));

        await site.Get(News + "Message_Reply.aspx?Number=3&MessageID=192.0.2.5");
        Assert.Equal("1", Site.Sql("select count(*) from banip where banips='192.0.2.5'"));
        await site.Get(News + "Message_Reply.aspx?Number=4&MessageID=192.0.2.5");
        Assert.Equal("0", Site.Sql("select count(*) from banip where banips='192.0.2.5'"));
    }

    [Theory]
    [InlineData("", "小李", "正文", "2", "新闻标题不能为空，请填写")]
    [InlineData("标题", "", "正文", "2", "新闻作者不能为空，请填写")]
    [InlineData("标题", "小李", "", "2", "新闻内容不能为空，请填写")]
    [InlineData("标题", "小李", "正文", "0", "请选择新闻类别")]
    public async Task NewsWithAMissingFieldIsRefused(string title, string author, string body, string category, string alert)
    {
        string page = await new Site().AsAdmin().Post(News + "News_Add.aspx", "newsname", title, "addname", author, "FCKeditor1", body, "category", category, "Save", "保存");
        Assert.Contains(Alert(alert), page);
        Assert.Contains(body + "</textarea>", page);
        Assert.Equal("0", Site.Sql("select count(*) from news where newsname='标题'"));
    }

    [Fact]
    public async Task HelpClassAndReplyFormsRefuseWhatTheyCheck()
    {
        var site = new Site().AsAdmin();
        Assert.Contains(Alert("aaClass,typeaauncertain!Class,category!category.aspxclass.aspx"), await site.Post(News + "Add_Help.aspx", "HelpClass", "0", "HClassName", "x", "HelpUpdate", "修改"));
        Assert.Contains(Alert("aaClass,typeaauncertain!category!category.aspxclass.aspx"), await site.Post(News + "Add_Help.aspx", "HClassName", " ", "HelpInsert", "添加"));
        Assert.Contains(Alert("aaReply,Automatically refreshed.aspxmessagemanage.asps"), await site.Post(News + "Message_Reply.aspx?Number=1&MessageID=8", "reply", "", "state", "IsNo", "MessageUpdate", "保存"));
    }

    [Theory]
    [InlineData("News_Add.aspx", "您还没有登陆或已退出,请先登陆")]
    [InlineData("News_Edit.aspx?id=1", "您无权进行此操作！")]
    [InlineData("NewsList.aspx", "您无权进行此操作！")]
    [InlineData("NewsClass.aspx", "您无权进行此操作！")]
    [InlineData("Add_Help.aspx", "aAdministratoraadminindex.aspxadminindex.aspx")]
    [InlineData("Bottom_Help.aspx", "您无权进行此操作！")]
    [InlineData("ManageMessage.aspx", "aAdministratoraadminindex.aspxadminindex.aspx")]
    [InlineData("Message_Reply.aspx?Number=2&MessageID=1", "aaLogginaapleasapplicationae攀")]
    public async Task LoggedOutVisitorIsTurnedAway(string path, string message)
    {
        string page = await new Site().Get(News + path);
        Assert.Contains(Alert(message), page);
        Assert.DoesNotContain("<form", page);
        Assert.Equal("1", Site.Sql("select count(*) from words where id=1"));
        // The garbled targets stay as they are.
        string target = Regex.Match(page, "location.href='([^']*)'").Groups[1].Value;
        if (!message.StartsWith("a"))
            Assert.NotEmpty(await new Site().Bytes(new Uri(new Uri(Site.Root, News + path), target).AbsolutePath));
    }
}
