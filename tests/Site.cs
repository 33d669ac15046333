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

    /// <summary>Logs in as a shopper by the cookie the shopper log-in box writes (password as MD5).</summary>
    public Site AsMember(string name, string md5 = "E10ADC3949BA59ABBE56E057F20F883E")
    {
        cookies.Add(Root, new Cookie("user", "uName=" + name + "&uPassWord=" + md5, "/"));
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

    /// <summary>
    /// Opens the page and posts it back as a browser does with its file inputs: the given files
    /// (name, file name, bytes) and the others empty, with the button's name.
    /// </summary>
    public async Task<string> Upload(string path, string button, params (string input, string file, byte[] data)[] files)
    {
        string page = await Get(path);
        var form = new MultipartFormDataContent();
        foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            form.Add(new StringContent(WebUtility.HtmlDecode(m.Groups[2].Value)), m.Groups[1].Value);
        form.Add(new StringContent(button), button);
        foreach (Match m in Regex.Matches(page, "<input type=\"file\" name=\"([^\"]+)\""))
        {
            var given = files.FirstOrDefault(f => f.input == m.Groups[1].Value);
            form.Add(new ByteArrayContent(given.data ?? new byte[0]), m.Groups[1].Value, given.file ?? "\"\"");
        }
        return await Read(await client.PostAsync(path, form));
    }

    /// <summary>The name/value pairs of the page's text boxes, as a browser posts them untouched.</summary>
    public static string[] TextFields(string page)
    {
        return Regex.Matches(page, "<input type=\"text\" (?:value=\"([^\"]*)\" )?name=\"([^\"]+)\"")
            .SelectMany(m => new[] { m.Groups[2].Value, WebUtility.HtmlDecode(m.Groups[1].Value) }).ToArray();
    }

    /// <summary>The name/value pairs of the page's drop-downs that show a chosen option, as a browser posts them.</summary>
    public static string[] Selections(string page)
    {
        return Regex.Matches(page, "<select name=\"([^\"]+)\"(?:(?!</select>).)*?<option selected=\"selected\" value=\"([^\"]*)\"", RegexOptions.Singleline)
            .SelectMany(m => new[] { m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value) }).ToArray();
    }

    /// <summary>A 24-bit BMP image of one colour.</summary>
    public static byte[] Bmp(int width, int height, byte red)
    {
        int row = (width * 3 + 3) / 4 * 4;
        var bmp = new byte[54 + row * height];
        bmp[0] = (byte)'B'; bmp[1] = (byte)'M';
        BitConverter.GetBytes(bmp.Length).CopyTo(bmp, 2);
        BitConverter.GetBytes(54).CopyTo(bmp, 10);
        BitConverter.GetBytes(40).CopyTo(bmp, 14);
        BitConverter.GetBytes(width).CopyTo(bmp, 18);
        BitConverter.GetBytes(height).CopyTo(bmp, 22);
        bmp[26] = 1; bmp[28] = 24;
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
                bmp[54 + y * row + x * 3 + 2] = red;
        return bmp;
    }

    /// <summary>The cookie of that name that the site has set.</summary>
    public Cookie Cookie(string name) => cookies.GetCookies(Root)[name];

    /// <summary>The response to a GET, as bytes.</summary>
    public async Task<byte[]> Bytes(string path)
    {
        var response = await client.GetAsync(path);
        Assert.True(response.IsSuccessStatusCode, path);
        return await response.Content.ReadAsByteArrayAsync();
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
