/*
 * Tests the public pages on content the tests make through the site's own pages: posting and
 * listing news, comments per item, the master search box, ideas and news deletion, the notes board
 * with the master frame, and the subject page. PostNews reads a new item's id from the home page's
 * link, and later steps open pages by that id. Rows that no page makes are written straight into
 * the database file through Database.
 */
using System.Text.RegularExpressions;

namespace SiteTests;

[Collection("site")]
public class PublicTests
{
    // Makes collection 3 if it is missing, posts a news item into it and returns the item's id.
    static async Task<string> PostNews(string subject, string text)
    {
        var b = new Browser();
        await b.Open("/Admin/WebForm15.aspx");
        // A cell holding 3 on the collections page means the collection already exists, so it is
        // not added twice.
        if (!b.Html.Contains("<td>3</td>"))
            await b.Post("ImageButton1", Browser.Fields("DropDownList1", "3", "TextBox1", "ورزشی"));
        await b.Open("/NewsPage.aspx");
        await b.Post("ImageButton1", Browser.Fields("DropDownList1", "3 ورزشی", "subject", subject, "TextBox1", text));
        Assert.Contains("ذخیره اطلاعات با موفقیت انجام گردید", b.Text);
        await b.Open("/Default.aspx");
        // The id is read from the home page link whose text starts with the subject; with no such
        // link the result is an empty string.
        return Regex.Match(b.Html, "WebForm2.aspx\\?id=(\\d+)'>" + subject).Groups[1].Value;
    }

    [Fact]
    public async Task PostedNewsShowsOnEveryNewsPage()
    {
        string first = Browser.Unique("خبر "), second = Browser.Unique("خبر ");
        string firstId = await PostNews(first, "<p>متن خبر اول</p>");
        string secondId = await PostNews(second, "<p>متن خبر دوم</p>");
        Assert.True(int.Parse(secondId) > int.Parse(firstId));

        var b = new Browser();
        await b.Open("/Default.aspx");
        // Newest first: the second subject must come earlier in the home page's HTML.
        Assert.True(b.Html.IndexOf(second) < b.Html.IndexOf(first), "newest first");
        await b.Open("/WebForm1.aspx");
        Assert.Contains(first, b.Html);
        // WebForm1 puts the collection name in parentheses after the link and shows the item's
        // HTML text unescaped.
        Assert.Contains(second + "</a> (ورزشی)", b.Html);
        Assert.Contains("<p>متن خبر دوم</p>", b.Html);
        await b.Open("/WebForm17.aspx?id=3");
        Assert.Contains(first, b.Html);
        Assert.Contains(second, b.Html);
        Assert.Contains("WebForm2.aspx?id=" + firstId + "'>" + first, b.Html);

        await b.Open("/WebForm2.aspx?id=" + firstId);
        Assert.Matches("<title>\\s*" + first, b.Html);
        // The count shown excludes the current view: 0 on the first open, 1 on the second.
        Assert.Contains("بازدید: 0", b.Html);
        await b.Open("/WebForm2.aspx?id=" + firstId);
        Assert.Contains("بازدید: 1", b.Html);
        await b.Post("Button1");
        // Button1 leads to the item's comment page with the same id.
        Assert.EndsWith("/NewsIdea.aspx?Id=" + firstId, b.Url.ToString());
        await b.Open("/WebForm2.aspx?id=999999");
        Assert.Contains("کاربر عزیز خبری با مشخصات درخواستی موجود نمی باشد", b.Text);

        // Collection 12 is inserted straight into the database when missing, with its values bound
        // to $0 and $1.
        if (Database.Scalar("select count(*) from collection where id=$0", "12") == "0")
            Database.Scalar("insert into collection values($0, $1)", "12", "علمی");
        string science = Browser.Unique("خبر ");
        await b.Open("/NewsPage.aspx");
        await b.Post("ImageButton1", Browser.Fields("DropDownList1", "12 علمی", "subject", science, "TextBox1", "متن"));
        await b.Open("/WebForm17.aspx?id=12");
        Assert.Contains(science, b.Html);
    }

    [Fact]
    public async Task CommentsBelongToTheirNewsItem()
    {
        string firstId = await PostNews(Browser.Unique("نظر "), "متن"), secondId = await PostNews(Browser.Unique("نظر "), "متن");
        string firstComment = Browser.Unique("نظر اول "), secondComment = Browser.Unique("نظر دوم ");
        var b = new Browser();
        await b.Open("/NewsIdea.aspx?id=" + firstId);
        await b.Post("ImageButton1", Browser.Fields("TextBox1", "علی", "TextBox2", firstComment));
        Assert.Contains(firstComment, b.Html);
        await b.Open("/NewsIdea.aspx?id=" + secondId);
        await b.Post("ImageButton1", Browser.Fields("TextBox1", "رضا", "TextBox2", secondComment));
        await b.Open("/NewsIdea.aspx?id=" + firstId);
        Assert.Contains("<td>علی</td><td>" + firstComment, b.Html);
        // The second item's comment must not appear on the first item's page.
        Assert.DoesNotContain(secondComment, b.Html);
    }

    [Fact]
    public async Task MasterSearchBoxFindsNewsBySubjectOrText()
    {
        string word = Browser.Unique("واژه");
        await PostNews(Browser.Unique("جستجو "), "<p>این خبر " + word + " دارد</p>");
        // word is the prefix plus six hex digits, so this subject shares only its first four
        // characters with it. A search for the whole word finds just the first item's text, while
        // a search for those four characters finds at least both items.
        string subjectMatch = Browser.Unique(word.Substring(0, 4));
        await PostNews(subjectMatch, "متن");
        var b = new Browser();
        await b.Open("/Default.aspx");
        await b.Post("ImageButton1", Browser.Fields("Text1", word));
        Assert.Contains("/Search.aspx", b.Url.AbsolutePath);
        Assert.Contains("نتیجه جستجو 1 مورد", b.Text);
        Assert.Contains(word, b.Html);
        await b.Open("/Search.aspx?serach=" + Uri.EscapeDataString(word.Substring(0, 4)));
        Assert.True(int.Parse(Regex.Match(b.Text, "نتیجه جستجو (\\d+) مورد").Groups[1].Value) >= 2);
    }

    [Fact]
    public async Task IdeasAreStoredAndNewsIsDeleted()
    {
        string masterIdea = Browser.Unique("نظر از کادر "), pageIdea = Browser.Unique("نظر از صفحه ");
        var b = new Browser();
        await b.Open("/Default.aspx");
        await b.Post("btnIdea", Browser.Fields("txtUserNameIdea", "مریم", "txtDesIdea", masterIdea));
        await b.Open("/WebForm15.aspx");
        // Here the idea form's fields are txtuser for the name and txtpass for the text.
        await b.Post("ImageButton1", Browser.Fields("txtuser", "سارا", "txtpass", pageIdea));
        Assert.Contains("ثبت نظر با موفقیت انجام گردید", b.Text);
        await b.Open("/Admin/WebForm16.aspx");
        Assert.Contains("<td>مریم</td><td>" + masterIdea, b.Html);
        Assert.Contains("<td>سارا</td><td>" + pageIdea, b.Html);

        string subject = Browser.Unique("حذف ");
        string id = await PostNews(subject, "متن");
        await b.Open("/Admin/WebForm13.aspx");
        Assert.Contains(subject, b.Html);
        // A news item is deleted by typing its id into TextBox1 on WebForm13.
        await b.Post("ImageButton1", Browser.Fields("TextBox1", id));
        Assert.Contains("خبر مورد نظر با موفقیت حذف گردید", b.Text);
        await b.Open("/WebForm2.aspx?id=" + id);
        Assert.Contains("خبری با مشخصات درخواستی موجود نمی باشد", b.Text);
    }

    [Fact]
    public async Task NotesBoardAndMasterFrame()
    {
        string note = Browser.Unique("یادداشت ");
        var b = new Browser();
        await b.Open("/Notedizain.aspx");
        await b.Post("ImageButton1", Browser.Fields("TextBox1", "نگار", "TextBox2", note));
        Assert.Contains("<td>نگار</td><td>" + note, b.Html);
        Assert.DoesNotContain("divnote", b.Html);

        foreach (string page in new[] { "/Admin/WebForm8.aspx", "/Admin/WebForm9.aspx" })
        {
            var admin = new Browser();
            await admin.Open(page);
            // The Label1 text of each admin page, closed by its </span>, must also appear in the
            // notes page's frame.
            Assert.Contains(Regex.Match(admin.Html, "Label1\">(.*?)</span>").Groups[1].Value + "</span>", b.Html);
        }
        Assert.Matches("امروز:.+14\\d\\d", b.Text);
        Assert.Matches("بازدیدامروز: \\d+کل: \\d+", b.Text);
        Assert.Contains("کاربرمیهمان", b.Text);
        Assert.Contains("BoxOzviat", b.Html);
        await b.Post("ImageButton4");
        // Clicking ImageButton4 removes the membership box from the frame.
        Assert.DoesNotContain("BoxOzviat", b.Html);
    }

    [Fact]
    public async Task SubjectPageShowsARowOrTheNotFoundMessage()
    {
        var b = new Browser();
        // A random six-digit id is most likely unused, so the first open must give the not-found
        // message.
        int id = new Random().Next(100000, 999999);
        await b.Open("/WebForm14.aspx?id=" + id);
        Assert.Contains("کاربر عزیز مطلبی با مشخصات درخواستی موجود نمی باشد", b.Text);
        Database.Scalar("insert into subject values($0, 'مطلب آزمایشی', '0', 'امروز')", id);
        await b.Open("/WebForm14.aspx?id=" + id);
        Assert.Contains("مطلب آزمایشی", b.Html);
        Assert.DoesNotContain("موجود نمی باشد", b.Text);
        await b.Open("/WebForm14.aspx?id=" + id);
        // Two opens after the insert leave the visit column at 2, so each view adds one.
        Assert.Equal("2", Database.Scalar("select visit from subject where id=$0", id));
    }
}
