/*
 * Checks the admin area against the running site. The admin frame must link to every admin page,
 * and each of those pages must open without a server error. The logo and background upload pages
 * must store a jpg of the allowed size under /Master/Css byte for byte, and must refuse a png
 * name, an oversized file and a post without a file.
 */
namespace SiteTests;

[Collection("site")]
public class AdminTests
{
    [Fact]
    public async Task AdminFrameLinksToEveryAdminPage()
    {
        var b = new Browser();
        await b.Open("/Admin/Admin.aspx");
        string[] pages = { "WebForm10", "About", "WebForm8", "WebForm9", "mailmsg", "Image", "WebForm4", "UserIO",
                           "WebForm5", "WebForm16", "WebForm13", "WebForm14", "WebForm15", "WebForm2", "Book" };
        foreach (string page in pages)
            Assert.Contains("href=\"" + page + ".aspx\"", b.Html);
        foreach (string page in pages)
            await new Browser().Open("/Admin/" + page + ".aspx");
        await b.Open("/Admin/Book.aspx");
        b.Name("FileUpload1");
    }

    [Theory]
    [InlineData("/Admin/Image.aspx", "top.jpg", 40 * 1024, 40 * 1024 + 1, "حجم فایل انتخابی از 40", "تصویری برای لوگوی سایت انتخاب نشده است")]
    [InlineData("/Admin/WebForm4.aspx", "Body.jpg", 100 * 1024, 100 * 1024 + 1, "حجم فایل انتخابی از 100", "تصویری برای پس زمینه سایت انتخاب نشده است")]
    public async Task ImageUploadReplacesTheSiteImageAndRefusesOthers(string page, string target, int goodSize, int badSize, string sizeMessage, string noFileMessage)
    {
        var b = new Browser();
        await b.Open(page);
        var jpg = new byte[goodSize];
        // Seeding Random with the size gives the same picture bytes on each run, and the served
        // file is compared with them.
        new Random(goodSize).NextBytes(jpg);
        await b.Post("ImageButton1", file: ("FileUpload1", "picture.JPG", jpg));
        Assert.Contains("ذخیره اطلاعات با موفقیت انجام گردید", b.Text);
        Assert.Contains("src=\"/Master/Css/" + target + "\"", b.Html);
        Assert.Equal(jpg, await b.Bytes("/Master/Css/" + target));

        await b.Post("ImageButton1", file: ("FileUpload1", "picture.png", jpg));
        Assert.Contains("فرمت فایل jpg مورد قبول می باشد", b.Text);
        // Zero bytes one over the limit (40 961 for the logo) must fail on size even with a jpg
        // name.
        await b.Post("ImageButton1", file: ("FileUpload1", "picture.jpg", new byte[badSize]));
        Assert.Contains(sizeMessage, b.Text);
        await b.Post("ImageButton1");
        Assert.Contains(noFileMessage, b.Text);
    }
}
