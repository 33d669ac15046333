using System.Net;
using System.Text.RegularExpressions;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Shop.Tests;

/// <summary>A browser for the running site: cookies, and Web Forms post-backs with the page's hidden fields.</summary>
public sealed class Site
{
    public static readonly Uri Root = new Uri(Environment.GetEnvironmentVariable("SHOP_URL") ?? "http://127.0.0.1:8081/");
    public const string AdminMd5 = "21232F297A57A5A743894A0E4A801FC3";

    readonly CookieContainer cookies = new CookieContainer();
    readonly HttpClient client;

    /// <summary>Where the last request ended, after redirects.</summary>
    public Uri Location { get; private set; }

    public Site()
    {
        client = new HttpClient(new HttpClientHandler { CookieContainer = cookies }) { BaseAddress = Root };
    }

    /// <summary>Logs in as the seeded admin by the cookie the admin log-in writes.</summary>
    public Site AsAdmin()
    {
        cookies.Add(Root, new Cookie("QXmanCook", "AdminName=admin&AdminPass=" + AdminMd5, "/"));
        return this;
    }

    public async Task<string> Get(string path)
    {
        return await Read(await client.GetAsync(path));
    }

    /// <summary>Opens the page, then posts it back with the given name/value pairs.</summary>
    public async Task<string> Post(string path, params string[] fields)
    {
        return await Submit(path, await Get(path), fields);
    }

    /// <summary>Posts back the page already shown (its hidden fields) with the given name/value pairs.</summary>
    public async Task<string> Submit(string path, string page, params string[] fields)
    {
        var data = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            data[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        for (int i = 0; i < fields.Length; i += 2)
            data[fields[i]] = fields[i + 1];
        return await Read(await client.PostAsync(path, new FormUrlEncodedContent(data)));
    }

    /// <summary>The name prefix ("List$ctl02") of the list item whose text box shows <paramref name="value"/>.</summary>
    public static string Item(string page, string value)
    {
        Match m = Regex.Match(page, "value=\"" + Regex.Escape(value) + "\" name=\"([^\"]+\\$ctl\\d+)\\$");
        Assert.True(m.Success, "no list item shows " + value);
        return m.Groups[1].Value;
    }

    /// <summary>The first value that a query on the site's database answers (through the sqlite3 tool).</summary>
    public static string Sql(string query)
    {
        var psi = new System.Diagnostics.ProcessStartInfo("sqlite3", new[] { Environment.GetEnvironmentVariable("SHOP_DB") ?? "../Web/App_Data/shop.db", query }) { RedirectStandardOutput = true };
        using var process = System.Diagnostics.Process.Start(psi);
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output.Trim();
    }

    async Task<string> Read(HttpResponseMessage response)
    {
        Location = response.RequestMessage.RequestUri;
        string body = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, body);
        return body;
    }
}
