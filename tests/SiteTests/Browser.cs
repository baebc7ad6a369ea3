using System.Net;
using System.Text.RegularExpressions;

namespace SiteTests;

// Uses the running site as a browser does: keeps its cookies, and posts a page's form back with the
// page's hidden, text and select fields, the fields a test fills in, a clicked button and a file.
public class Browser
{
    readonly CookieContainer cookies = new CookieContainer();
    readonly HttpClient http;

    public Browser() => http = new HttpClient(new HttpClientHandler { CookieContainer = cookies }) { BaseAddress = new Uri("http://127.0.0.1:8080") };

    // Forgets the cookies, as when the session has expired.
    public void EndSession()
    {
        foreach (Cookie cookie in cookies.GetAllCookies()) cookie.Expired = true;
    }

    public string Html { get; private set; } = "";
    public Uri Url { get; private set; }
    public string Text => WebUtility.HtmlDecode(Html);

    public async Task<string> Open(string path) => await Read(await http.GetAsync(path));

    public Task<byte[]> Bytes(string path) => http.GetByteArrayAsync(path);

    async Task<string> Read(HttpResponseMessage response)
    {
        Url = response.RequestMessage.RequestUri;
        Html = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, Url + ": " + (int)response.StatusCode + "\n" + Html);
        Assert.DoesNotContain("Server Error in", Html);
        return Html;
    }

    // The full name of the control whose ID (or the end of whose name) is id; the page's own before the master's.
    public string Name(string id)
    {
        var names = Regex.Matches(Html, "name=\"((?:[^\"]*\\$)?" + Regex.Escape(id) + ")\"").Select(m => m.Groups[1].Value);
        Assert.True(names.Any(), "no control " + id + " on " + Url);
        return names.OrderByDescending(n => n.Length).First();
    }

    static string Attribute(string tag, string name)
    {
        var m = Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : "";
    }

    public async Task<string> Post(string button, Dictionary<string, string> fields = null, (string id, string fileName, byte[] data)? file = null)
    {
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input[^>]*type=\"(hidden|text|password)\"[^>]*>"))
            form[Attribute(input.Value, "name")] = Attribute(input.Value, "value");
        foreach (Match select in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var option = Regex.Match(select.Groups[2].Value, "<option[^>]*selected[^>]*>");
            if (!option.Success) option = Regex.Match(select.Groups[2].Value, "<option[^>]*>");
            if (option.Success) form[select.Groups[1].Value] = Attribute(option.Value, "value");
        }
        foreach (var field in fields ?? new Dictionary<string, string>())
            form[Name(field.Key)] = field.Value;
        string buttonName = Name(button);
        if (Regex.IsMatch(Html, "<input[^>]*type=\"image\"[^>]*name=\"" + Regex.Escape(buttonName) + "\""))
        {
            form[buttonName + ".x"] = "5";
            form[buttonName + ".y"] = "5";
        }
        else form[buttonName] = "x";
        var content = new MultipartFormDataContent();
        foreach (var pair in form) content.Add(new StringContent(pair.Value), pair.Key);
        if (file is { } f) content.Add(new ByteArrayContent(f.data), Name(f.id), f.fileName);
        string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
        return await Read(await http.PostAsync(new Uri(Url, action), content));
    }

    // prefix and six hex digits, so that a test finds its own rows in a database that other tests share.
    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 6);

    public static Dictionary<string, string> Fields(params string[] idsAndValues)
    {
        var fields = new Dictionary<string, string>();
        for (int i = 0; i < idsAndValues.Length; i += 2) fields[idsAndValues[i]] = idsAndValues[i + 1];
        return fields;
    }
}

// The site's database file, for what no page shows or makes.
public static class Database
{
    public static string Scalar(string sql, params object[] values)
    {
        using var db = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("DATABASE"));
        db.Open();
        var command = new Microsoft.Data.Sqlite.SqliteCommand(sql, db);
        for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("$" + i, values[i]);
        return Convert.ToString(command.ExecuteScalar());
    }
}
