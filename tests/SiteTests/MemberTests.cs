/*
 * Tests membership through the site's pages: sign-up with its welcome mail and duplicate checks,
 * login from the master page's box, from the login page and from the control panel, the profile
 * page with its picture and password change, and the admin mail to all members. Mails are read
 * back from the SMTP server's Maildir, and stored passwords from the info table through Database.
 * Every test registers its own members under Browser.Unique names, because all tests share the
 * database.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace SiteTests;

[Collection("site")]
public class MemberTests
{
    // The bodies of every mail the SMTP server took for address, from its Maildir.
    static string MailsTo(string address)
    {
        var bodies = new StringBuilder();
        foreach (string file in Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("MAILDIR"), "new")))
        {
            // The header block ends at the first blank line, and its X-RcptTo line names the
            // recipient. The body after it is base64, decoded to UTF-8 once its line breaks are
            // removed.
            string[] parts = File.ReadAllText(file).Split("\n\n", 2);
            if (parts[0].Contains("X-RcptTo: " + address))
                bodies.Append(Encoding.UTF8.GetString(Convert.FromBase64String(parts[1].Replace("\n", "")))).Append('\n');
        }
        return bodies.ToString();
    }

    /// <summary>
    /// Fills the sign-up form on /WebForm4.aspx with the password typed twice, and returns the
    /// browser so the caller can read the page's answer.
    /// </summary>
    static async Task<Browser> Register(string user, string password, string email)
    {
        var b = new Browser();
        await b.Open("/WebForm4.aspx");
        await b.Post("ImageButton1", Browser.Fields("txtuser", user, "txtpass", password, "txtpass1", password, "txtemail", email));
        return b;
    }

    static async Task<(string user, string email)> Member()
    {
        string user = Browser.Unique("user");
        await Register(user, "pass1", user + "@site.test");
        return (user, user + "@site.test");
    }

    /// <summary>
    /// The ctl00$ prefix picks the master page's login box, since Name would otherwise prefer a
    /// page control with the same ID.
    /// </summary>
    static async Task<Browser> MasterLogin(string user, string password)
    {
        var b = new Browser();
        await b.Open("/Default.aspx");
        await b.Post("ImageButton3", Browser.Fields("ctl00$txtuser", user, "ctl00$txtpass", password));
        return b;
    }

    [Fact]
    public async Task RegisteringSendsTheWelcomeMailAndRefusesTakenNamesAndEmails()
    {
        var admin = new Browser();
        await admin.Open("/Admin/mailmsg.aspx");
        // The welcome text is unique, so only mails sent after this save can contain it.
        string welcome = Browser.Unique("خوش آمدید ");
        await admin.Post("ImageButton1", Browser.Fields("TextBox1", welcome));

        var (first, firstEmail) = await Member();
        var (second, secondEmail) = await Member();
        Assert.Contains(welcome, MailsTo(firstEmail));
        Assert.Contains("کاربر عزیز" + second, MailsTo(secondEmail));
        Assert.Contains(welcome, MailsTo(secondEmail));
        // The password must not be stored as typed.
        Assert.NotEqual("pass1", Database.Scalar("select password from info where username=$0", first));

        // Three sign-ups must each be refused with their own message: a new name with a taken
        // email, a taken name with a new email, and an address the mail server cannot use.
        var b = await Register(Browser.Unique("user"), "x", firstEmail);
        Assert.Contains("ایمیل وارد شده توسط کاربر دیگری ثبت شده است", b.Text);
        b = await Register(first, "x", Browser.Unique("other") + "@site.test");
        Assert.Contains("نام کاربری  معتبر نمی باشد", b.Text);
        b = await Register(Browser.Unique("user"), "x", "no address");
        Assert.Contains("خطا در ارسال ایمیل فعالسازی", b.Text);
        await admin.Open("/Admin/WebForm5.aspx");
        Assert.Contains("<td>" + first + "</td><td>" + firstEmail + "</td>", admin.Html);
        Assert.Contains("<td>" + second + "</td><td>" + secondEmail + "</td>", admin.Html);
    }

    [Fact]
    public async Task MasterLoginBoxKeepsTheMemberOrGoesToLoginPage()
    {
        var (user, _) = await Member();
        var b = await MasterLogin(user, "pass1");
        // With the right password the member stays on Default.aspx. Its frame then shows the
        // logout text with the name and the profile link instead of the login button.
        Assert.EndsWith("/Default.aspx", b.Url.AbsolutePath);
        Assert.Contains("خروج/" + user, b.Text);
        Assert.Contains("ProfileWeb.aspx", b.Html);
        Assert.DoesNotContain("ImageButton3", b.Html);
        await b.Open("/Admin/UserIO.aspx");
        Assert.Contains("<td>" + user + "</td>", b.Html);

        b = await MasterLogin(user, "wrong");
        Assert.EndsWith("/Login.aspx", b.Url.AbsolutePath);
    }

    [Fact]
    public async Task LoginPageLogsInAndThenOutWithTheExitTime()
    {
        var (user, _) = await Member();
        var b = new Browser();
        await b.Open("/Login.aspx");
        await b.Post("ImageButton1", Browser.Fields("txtuser", user, "txtpass", "wrong"));
        Assert.Contains("نام کاربری یا رمز عبور معتبر  نمی باشد", b.Text);
        await b.Post("ImageButton1", Browser.Fields("txtuser", user, "txtpass", "pass1"));
        Assert.EndsWith("/Default.aspx", b.Url.AbsolutePath);
        var other = new Browser();
        await other.Open("/Login.aspx");
        Assert.EndsWith("/Login.aspx", other.Url.AbsolutePath);
        await b.Open("/Default.aspx");
        Assert.Contains("خروج/" + user, b.Text);
        await b.Open("/Admin/UserIO.aspx");
        // While logged in, the fourth cell of the member's UserIO row is 0. Opening Login.aspx
        // again, which now lands on Default.aspx, must record the exit, after which that cell
        // holds a time ending in 14 and two digits.
        Assert.Matches("<td>" + user + "</td><td>[^<]*</td><td>[^<]*</td><td>0</td>", b.Html);
        await b.Open("/Login.aspx");
        Assert.EndsWith("/Default.aspx", b.Url.AbsolutePath);
        await b.Open("/Admin/UserIO.aspx");
        Assert.Matches("<td>" + user + "</td><td>[^<]*</td><td>[^<]*</td><td>[^<]*14\\d\\d</td>", b.Html);
    }

    [Fact]
    public async Task ProfileSavesDetailsPictureAndPassword()
    {
        var b = new Browser();
        await b.Open("/ProfileWeb.aspx");
        Assert.EndsWith("/Login.aspx", b.Url.AbsolutePath);

        var (user, email) = await Member();
        b = await MasterLogin(user, "pass1");
        await b.Open("/ProfileWeb.aspx");
        Assert.Contains("value=\"" + email + "\"", b.Html);
        var picture = new byte[500];
        new Random(1).NextBytes(picture);
        // A png name is refused, while the same random bytes pass once the name ends in .jpg.
        await b.Post("ImageButton2", Browser.Fields("txtfamily", "احمدی", "txtmobil", "09120000000"), ("FileUpload1", "me.png", picture));
        Assert.Contains("فرمت فایل jpg مورد قبول می باشد", b.Text);
        await b.Post("ImageButton2", Browser.Fields("txtfamily", "احمدی", "txtmobil", "09120000000"), ("FileUpload1", "me.jpg", picture));
        Assert.Contains("ثبت با موفقیت انجام گردید", b.Text);
        await b.Open("/ProfileWeb.aspx");
        Assert.Contains("value=\"احمدی\"", b.Html);
        Assert.Contains("value=\"09120000000\"", b.Html);
        Assert.Contains("UserImage/" + user + ".jpg", b.Html);
        // The picture is stored as UserImage/<user>.jpg and served back unchanged.
        Assert.Equal(picture, await b.Bytes("/UserImage/" + user + ".jpg"));
        await b.Post("ImageButton2", file: ("FileUpload1", "big.jpg", new byte[40 * 1024 + 1]));
        Assert.Contains("حجم فایل انتخابی از 40", b.Text);

        await b.Post("Button1", Browser.Fields("oldpass", "wrong", "newpass", "pass2", "treypass", "pass2"));
        Assert.Contains("رمز عبور شما صحیح نمی باشد", b.Text);
        await b.Post("Button1", Browser.Fields("oldpass", "pass1", "newpass", "pass2", "treypass", "pass2"));
        Assert.Contains("رمز عبور شما با موفقیت تغییر یافت", b.Text);
        Assert.NotEqual("pass2", Database.Scalar("select password from info where username=$0", user));
        // With the cookies dropped, a post back to the profile must end on Login.aspx.
        b.EndSession();
        await b.Post("ImageButton2", file: ("FileUpload1", "me.jpg", picture));
        Assert.EndsWith("/Login.aspx", b.Url.AbsolutePath);
        b = await MasterLogin(user, "pass2");
        Assert.Contains("خروج/" + user, b.Text);
    }

    [Fact]
    public async Task ControlPanelLetsMembersIntoTheAdminArea()
    {
        var (user, _) = await Member();
        var b = new Browser();
        await b.Open("/CPanel.aspx");
        await b.Post("ImageButton1", Browser.Fields("txtuser", user, "txtpass", "wrong"));
        Assert.Contains("نام کاربری یا رمز عبور معتبر  نمی باشد", b.Text);
        await b.Post("ImageButton1", Browser.Fields("txtuser", user, "txtpass", "pass1"));
        // Right credentials on CPanel.aspx lead to the admin frame and also log the member into
        // the site.
        Assert.EndsWith("/Admin/Admin.aspx", b.Url.AbsolutePath);
        await b.Open("/Default.aspx");
        Assert.Contains("خروج/" + user, b.Text);
    }

    [Fact]
    public async Task AdminMailGoesToEveryMember()
    {
        var (_, first) = await Member();
        var (_, second) = await Member();
        // The newsletter text is unique, so the mails of both fresh members can only match this
        // send.
        string text = Browser.Unique("خبرنامه ");
        var b = new Browser();
        await b.Open("/Admin/WebForm2.aspx");
        await b.Post("Button1", Browser.Fields("txtsubject", "خبرنامه", "txtnote", text));
        Assert.Contains("ارسال با موفقیت انجام گردید", b.Html);
        Assert.Contains(text, MailsTo(first));
        Assert.Contains(text, MailsTo(second));
    }
}
