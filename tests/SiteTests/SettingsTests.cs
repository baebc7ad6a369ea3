/*
 * Drives the site's admin pages through a Browser helper. It checks that the user log shows a
 * guest row, that settings pages save a posted value and show it again, and that list pages add a
 * row and then delete it by its number.
 */
namespace SiteTests;

[Collection("site")]
public class SettingsTests
{
    [Fact]
    public async Task StartingTheSiteRecordsAGuestVisit()
    {
        var b = new Browser();
        await b.Open("/Admin/UserIO.aspx");
        Assert.Contains("<td>کاربرمیهمان</td>", b.Html);
    }

    [Theory]
    [InlineData("/Admin/About.aspx", "عنوان سایت تازه", "عملیات با موفقیت انجام گردید")]
    [InlineData("/Admin/WebForm8.aspx", "<p>درباره <b>ما</b> & 'سایت'</p>", "ثبت با موفقیت انجام گردید")]
    [InlineData("/Admin/WebForm9.aspx", "پیام 'امروز'", "ثبت با موفقیت انجام گردید")]
    [InlineData("/Admin/mailmsg.aspx", "متن ایمیل 'تازه'", "عملیات درج با موفقیت انجام گردید")]
    public async Task SettingPageShowsAndSavesItsValue(string page, string value, string message)
    {
        var b = new Browser();
        await b.Open(page);
        value = Browser.Unique(value + " ");
        // Checking that the value is absent first makes the later Contains prove that this post
        // stored it, not an earlier run.
        Assert.DoesNotContain(value, b.Html);
        await b.Post("ImageButton1", Browser.Fields("TextBox1", value));
        Assert.Contains(message, b.Text);
        await b.Open(page);
        Assert.Contains(value, b.Html);
    }

    [Theory]
    [InlineData("/Admin/WebForm14.aspx", "TextBox1", "لینک آزمایشی", "TextBox2")]
    [InlineData("/Admin/WebForm15.aspx", "DropDownList1", "7", "TextBox1")]
    public async Task ListPageAddsAndDeletes(string page, string firstField, string firstValue, string secondField)
    {
        var b = new Browser();
        await b.Open(page);
        string name = Browser.Unique("مورد ");
        await b.Post("ImageButton1", Browser.Fields(firstField, firstValue, secondField, name));
        // Group 1 takes the number in a row's first cell when a later cell in that row starts with
        // the new name; that number is posted to delete the row.
        var row = System.Text.RegularExpressions.Regex.Match(b.Html, "<td>(\\d+)</td>(<td>[^<]*</td>)*<td>" + name);
        Assert.True(row.Success, b.Html);
        await b.Post("Button1", Browser.Fields("TextBox3", row.Groups[1].Value));
        Assert.DoesNotContain("<td>" + name, b.Html);
    }
}
