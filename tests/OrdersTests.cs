namespace Shop.Tests;

/// <summary>Orders, delivery and sales statistics in the admin.</summary>
public class OrdersTests
{
    static string Alert(string text) => "alert('" + text + "')";

    [Fact]
    public async Task OrderListShowsOrdersByStateAndFindsThemByMemberAndDates()
    {
        var site = new Site().AsAdmin();
        string page = await site.Get("Admin/Orders/Order_List.aspx?state=3");
        Assert.Contains(">DD20260615002</a>", page);
        Assert.Contains("已发货", page);
        Assert.DoesNotContain("DD20260502001", page);
        page = await site.Submit("Admin/Orders/Order_List.aspx?state=3", page, "recepit", "李梅", "state", "3", "query", "搜索");
        Assert.Contains(">DD20260615002</a>", page);

        page = await site.Post("Admin/Orders/Order_List.aspx", "username", "lisi", "query", "搜索");
        Assert.Contains(">DD20260720003</a>", page);
        Assert.DoesNotContain("DD20260615002", page);
        page = await site.Post("Admin/Orders/Order_List.aspx", "AjaxDateFrom", "2026-06-01", "AjaxDateTo", "2026-07-31", "query", "搜索");
        Assert.Contains(">DD20260615002</a>", page);
        Assert.Contains(">DD20260720003</a>", page);
        Assert.DoesNotContain("DD20260803004", page);
    }

    [Fact]
    public async Task SecondPageOfASearchShowsOnlyWhatWasFound()
    {
        Site.Sql("insert into [user] (username, password, actiondate) values ('pager17', 'x', '2025-01-01')");
        for (int i = 1; i <= 11; i++)
            Site.Sql("insert into orders (username, OrderGoods, title, state) values ('pager17', 'PG" + i + "', '翻页灯', 2)");
        var site = new Site().AsAdmin();
        string page = await site.Post("Admin/Orders/Order_List.aspx", "username", "pager17", "query", "搜索");
        page = await site.Submit("Admin/Orders/Order_List.aspx", page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "2");
        Assert.Contains(">PG1</a>", page);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(page, ">发货单</a>"));
    }

    [Fact]
    public async Task PurchaseReturnAndDeliveryNotesShowTheirOrders()
    {
        var site = new Site().AsAdmin();
        string page = await site.Get("Admin/Orders/Purchase_Order.aspx?OrderNo=DD20260615002&username=zhangsan");
        Assert.Contains(">护眼台灯C3</span> 2 <span id=\"Purchase_ctl01_sellmoney_0\">199</span>", page);
        page = await site.Get("Admin/Orders/Retrun_Order.aspx");
        Assert.Contains("DD20260803004", page);
        Assert.DoesNotContain("DD20260720003", page);
        page = await site.Post("Admin/Orders/Retrun_Order.aspx", "username", "zhangsan", "query", "搜索");
        Assert.DoesNotContain("DD20260803004", page);
        Assert.DoesNotContain("DD20260803004", await site.Submit("Admin/Orders/Retrun_Order.aspx", page, "__EVENTTARGET", "Pager", "__EVENTARGUMENT", "1"));
        Assert.Contains("DD20260803004", await site.Post("Admin/Orders/Retrun_Order.aspx?state=6", "username", "lisi", "query", "搜索"));
        page = await site.Get("Admin/Orders/Send_Order.aspx?OrderGoods=DD20260720003&username=lisi");
        Assert.Contains("<span id=\"address\">深圳市南山路8号</span>", page);
        Assert.Contains("中式吊灯B2 红色 1 760", page);
        Assert.Contains("<h2>添加订单</h2>", await site.Get("Admin/Orders/AddOrder.aspx"));
    }

    [Fact]
    public async Task OrderPlacedOnABuyersBehalfIsAddedToHisOpenPurchase()
    {
        var site = new Site().AsAdmin();
        string path = "Admin/Orders/AdminSearch.aspx?open=Brand&Search=lisi&Brand=" + Uri.EscapeDataString("欧普照明");
        string page = await site.Get(path);
        Assert.Contains("ProductList_ctl01_Title_1\">护眼台灯C3</span>", page);
        Assert.DoesNotContain("旧款壁灯D4", page);
        page = await site.Submit(path, page, "ProductList$ctl01$txtBuyCount", "3", "ProductList$ctl01$ddlColor", "白色", "ProductList$ctl01$ddlSize", "40cm", "ProductList$ctl01$Buy", "加入订单");
        Assert.Contains(Alert("添加成功！"), page);
        Assert.Contains("Send_Order.aspx?username=lisi&OrderGoods=", page);
        Assert.Equal("3|白色 40cm|3|199", Site.Sql("select number, color, bianhao, price from orders where username='lisi' and title='护眼台灯C3' and number='3'"));
        Assert.Equal("189", Site.Sql("select price from orders where OrderGoods='DD20260803004'"));
        Assert.Contains("护眼台灯C3", await site.Get("Admin/Orders/Send_Order.aspx?username=lisi&OrderGoods=" + Site.Sql("select id from [user] where username='lisi'")));
        Assert.Contains("护眼台灯C3 × 3", await site.Get("Admin/Orders/Order_List.aspx"));

        Site.Sql("update cus_shop_config set ShowProductField='Price4'");
        try
        {
            Assert.Contains("ProductList_ctl01_Price_1\">180</span>", await site.Get(path));
        }
        finally
        {
            Site.Sql("update cus_shop_config set ShowProductField=''");
        }
    }

    [Fact]
    public async Task WaybillLayoutIsLoadedAndSaved()
    {
        var site = new Site().AsAdmin();
        string path = "Admin/SystemSet/PrintExpress.aspx?expressid=" + Uri.EscapeDataString("顺丰速运") + "&type=1";
        string page = await site.Get(path);
        Assert.Contains("name=\"s_addresst\" value=\"230\"", page);
        Assert.Contains(Alert("修改成功"), await site.Submit(path, page, "hdwidthR", "230mm", "hdheightR", "120mm", "s_addresstR", "180", "UpdateStyle", "保存样式"));
        page = await site.Get(path);
        Assert.Contains("name=\"s_addresst\" value=\"180\"", page);
        Assert.Contains("value=\"230mm\"", page);
        Assert.Contains("id=\"Rs_phone\" type=\"checkbox\" name=\"Rs_phone\" checked=\"checked\"", page);
        await site.Submit(path, page, "Rf_name", "on", "Update", "保存");
        Assert.Equal("1|0", Site.Sql("select f_name, s_phone from bg where classs='顺丰速运'"));
        await site.Submit(path, await site.Get(path), "UpdateStyle", "保存样式");
        Assert.Equal("230mm|120mm", Site.Sql("select hdwidth, hdheight from bg where classs='顺丰速运'"));
    }

    [Fact]
    public async Task ExpressCompaniesAreAddedEditedAndDeleted()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/SystemSet/Express.aspx";
        string page = await site.Post(path, "classs", "韵达快递", "helporder", "3", "Add", "添加");
        Assert.Contains(Alert("快递添加成功"), page);
        string item = Site.Item(page, "韵达快递");
        page = await site.Submit(path, page, item + "$classss", "韵达速递", item + "$helporders", "4", item + "$Update", "修改");
        Assert.Contains(Alert("快递修改成功"), page);
        Assert.Contains("value=\"韵达速递\"", page);
        page = await site.Submit(path, page, Site.Item(page, "韵达速递") + "$Delete", "删除");
        Assert.Contains(Alert("快递删除成功"), page);
        Assert.DoesNotContain("韵达速递", page);
    }

    [Fact]
    public async Task DeliveryAndPaymentCombinationsAreAddedEditedAndDeleted()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/SystemSet/Delivery.aspx";
        string page = await site.Post(path, "classid", "2", "categoryid", "3", "sortsid", "2", "deliveryidorder", "2", "price1", "10", "price2", "6", "shoushuliang", "2", "Add", "添加");
        Assert.Contains(Alert("增加配送、支付信息成功！"), page);
        Assert.Equal("2|3|2|10.0", Site.Sql("select classid, categoryid, sortsid, price1 from delivery where deliveryidorder=2"));
        Assert.Contains("<option selected=\"selected\" value=\"2\">中通快递</option>", page);
        Assert.Contains("<option value=\"3\">银行汇款</option>", page);

        const string item = "Delivery$ctl02$";
        page = await site.Submit(path, page, item + "select_exid", "1", item + "select_paytype", "3", item + "select_sendtype", "2", item + "orderID", "2",
            item + "TextBox1", "15", item + "TextBox2", "6", item + "TextBox3", "2", item + "Update", "修改");
        Assert.Contains(Alert("修改系统配送和支付成功！"), page);
        Assert.Equal("1|15.0", Site.Sql("select classid, price1 from delivery where deliveryidorder=2"));
        Assert.Contains(Alert("删除配送、支付信息成功！"), await site.Submit(path, page, item + "Delete", "删除"));
        Assert.Equal("0", Site.Sql("select count(*) from delivery where deliveryidorder=2"));

        // A row whose express company is gone still gets its lists, so it can be saved.
        Site.Sql("insert into delivery (classid, categoryid, sortsid, deliveryidorder) values (99, 1, 1, 56)");
        page = await site.Get(path);
        string row = Site.Item(page, "56");
        Assert.Contains(Alert("修改系统配送和支付成功！"), await site.Submit(path, page, row + "$select_exid", "1", row + "$select_paytype", "1", row + "$select_sendtype", "1",
            row + "$orderID", "56", row + "$TextBox1", "0", row + "$TextBox2", "0", row + "$TextBox3", "1", row + "$Update", "修改"));
        Assert.Equal("1", Site.Sql("select classid from delivery where deliveryidorder=56"));
        Site.Sql("delete from delivery where deliveryidorder=56");
    }

    [Fact]
    public async Task OrderChartIsAPngOfThePagesSize()
    {
        var site = new Site().AsAdmin();
        string page = await site.Get("Admin/Statistics/ZedGraphOrder.aspx");
        Assert.Contains("<img src=\"/Admin/Statistics/ZedGraphOrder.aspx?ZedGraphWeb=ZedGraph2\" width=\"640\" height=\"400\"", page);
        byte[] png = await site.Bytes("Admin/Statistics/ZedGraphOrder.aspx?ZedGraphWeb=ZedGraph2");
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
        Assert.Equal(640, png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19]);
        Assert.Equal(400, png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]);
    }

    [Fact]
    public async Task MemberPurchasesAreTotalledForTheDates()
    {
        var site = new Site().AsAdmin();
        const string path = "Admin/Statistics/Member_Statistics.aspx";
        string page = await site.Post(path, "AjaxDateFrom", "2026-06-01", "AjaxDateTo", "2026-06-30", "Statistics", "统计");
        Assert.Contains("<span id=\"UserList_ctl01_Label_Numb_0\">", await site.Submit(path, page, "PageSize", "1", "Button1", "GO"));
        Assert.Contains("zhangsan</span> <span id=\"UserList_ctl01_Label_Numb_0\">2</span> <span id=\"UserList_ctl01_Label_Paymoney_0\">378</span>",
            await site.Submit(path, page, "namekey", "zhangsan", "query", "查询"));
        page = await site.Submit(path, page, "namekey", "lisi", "query", "查询");
        Assert.Contains("lisi</span> <span id=\"UserList_ctl01_Label_Numb_0\">0</span>", page);
        Assert.DoesNotContain("zhangsan", page);

        Site.Sql("insert into [user] (username, password, actiondate) values ('stat41a', 'x', '2025-01-02'), ('stat41b', 'x', '2025-01-01'), ('stat41c', 'x', '2024-12-31')");
        Site.Sql("insert into orders (username, bianhao, number, price) values ('stat41a', 3, '1', '199'), ('stat41b', 3, '2', '199'), ('stat41c', 3, '1', '720'), ('stat41c', 3, '3', '33.3')");
        page = await new Site().AsAdmin().Post(path, "namekey", "stat41", "Fuzzy", "on", "query", "查询");
        Assert.Contains("stat41a</span> <span id=\"UserList_ctl01_Label_Numb_0\">1</span>", page);
        Assert.Contains("stat41b</span> <span id=\"UserList_ctl02_Label_Numb_1\">2</span> <span id=\"UserList_ctl02_Label_Paymoney_1\">398</span>", page);
        Assert.Contains("stat41c</span> <span id=\"UserList_ctl03_Label_Numb_2\">4</span> <span id=\"UserList_ctl03_Label_Paymoney_2\">819.9</span>", page);
    }

    [Theory]
    [InlineData("Orders/Order_List.aspx", "你没有登录，请重新登陆！")]
    [InlineData("Orders/Purchase_Order.aspx", "你没有登录，请重新登陆！")]
    [InlineData("Orders/Retrun_Order.aspx", "你没有登录，请重新登陆！")]
    [InlineData("Orders/Send_Order.aspx", "请先登录！")]
    [InlineData("Orders/AddOrder.aspx", "请先登录！")]
    [InlineData("Orders/AdminSearch.aspx", "请先登录！")]
    [InlineData("SystemSet/Express.aspx", "您还没登录,请重新登录!")]
    [InlineData("SystemSet/Delivery.aspx", "请先登录系统！")]
    [InlineData("SystemSet/SetShowNum.aspx", "请先登录系统！")]
    public async Task LoggedOutVisitorIsTurnedAway(string path, string message)
    {
        string page = await new Site().Get("Admin/" + path);
        Assert.Contains(Alert(message) + ";location.href='/Admin/Login.aspx'", page);
        Assert.DoesNotContain("<form", page);
    }

    [Fact]
    public async Task OrderPagesRefuseMissingArgumentsAndEmptyFields()
    {
        var site = new Site().AsAdmin();
        Assert.Contains(Alert("没有收索到该订单") + ";location.href='Order_List.aspx'", await site.Get("Admin/Orders/Purchase_Order.aspx?OrderNo=DD20260502001"));
        Assert.Contains(Alert("没有收索到该订单") + ";location.href='Order_List.aspx'", await site.Get("Admin/Orders/Purchase_Order.aspx?OrderNo=NONE&username=lisi"));
        Assert.Contains(Alert("参数不正确，请检查！"), await site.Get("Admin/Orders/Send_Order.aspx?username=lisi"));
        Assert.Contains(Alert("参数不正确，请检查！"), await site.Get("Admin/Orders/AdminSearch.aspx?open=Brand"));
        string path = "Admin/Orders/AdminSearch.aspx?open=Brand&Search=zhangsan&Brand=" + Uri.EscapeDataString("欧普照明");
        Assert.Contains(Alert("产品数量不能为空！"), await site.Post(path, "ProductList$ctl01$txtBuyCount", "", "ProductList$ctl01$ddlColor", "白色", "ProductList$ctl01$ddlSize", "40cm", "ProductList$ctl01$Buy", "加入订单"));
        Assert.Contains(Alert("请选择要统计的开始日期"), await site.Post("Admin/Statistics/Member_Statistics.aspx", "AjaxDateTo", "2026-06-30", "Statistics", "统计"));
        Assert.Contains(Alert("请选择要统计的结束日期"), await site.Post("Admin/Statistics/Member_Statistics.aspx", "AjaxDateFrom", "2026-06-01", "Statistics", "统计"));
    }
}
