/*
 * Profile page for the logged-in user. The first load sends guests to Login.aspx and fills user
 * name, email, family, mobile and avatar from the info and userinfo tables. The upload handler
 * saves a .jpg of up to 40 KB as /UserImage/<username>.jpg and rewrites the user's userinfo row.
 * The button handler checks the old password against the stored hash before storing a new one.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MySite
{
    public partial class WebForm10 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        string filename;
        string ext;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["username"] == null)
                   Response.Redirect("~/Login.aspx");
                else
                {
                    txtusername.Text = Session["username"].ToString();
                    txtemail.Text = con.Back_Query("select email from info where username=@username", new SqlParameter("@username", Session["username"].ToString()));

                    // Back_Query returns "0" when the user has no userinfo row, so these fields
                    // load only after a profile has been saved; the same query then runs again to
                    // fill txtfamily.
                    if (con.Back_Query("select family from userinfo where username=@username", new SqlParameter("@username", Session["username"].ToString())) != "0")
                    {
                        txtfamily.Text = con.Back_Query("select family from userinfo where username=@username", new SqlParameter("@username", Session["username"].ToString()));
                        txtmobil.Text = con.Back_Query("select mobil from userinfo where username=@username", new SqlParameter("@username", Session["username"].ToString()));
                        Image7.ImageUrl = "~/UserImage/" + con.Back_Query("select image from userinfo where username=@username", new SqlParameter("@username", Session["username"].ToString())) + ".jpg";
                    }

                }
            }
        }

        protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
        {
            // Response.Redirect(string) ends the response, so a guest never reaches the upload
            // code below.
            if (Session["username"] == null)
                Response.Redirect("~/Login.aspx");
            if (FileUpload1.HasFile)
            {
                if (FileUpload1.PostedFile.ContentLength <= 40 * 1024)
                {
                    filename = FileUpload1.PostedFile.FileName;
                    ext = System.IO.Path.GetExtension(filename);
                    ext = ext.ToLower();
                    if (ext == ".jpg")
                    {

                        // The file is always named after the user, so a new upload overwrites the
                        // previous avatar and matches the image name stored below.
                        FileUpload1.SaveAs(Server.MapPath("/UserImage/" + Session["username"].ToString() + ext));
                        Image7.ImageUrl = "/UserImage/" + Session["username"].ToString() + ext;
                        // Deleting before inserting keeps one userinfo row per user. The image
                        // column holds only the user name, and Page_Load appends ".jpg" to build
                        // the path.
                        con.Back_Query("delete from userinfo where username=@username", new SqlParameter("@username", Session["username"].ToString()));
                        con.ExecuteNonQuery("insert into userinfo values (@username,@mobil,@family,@image)",
                                        new SqlParameter("@username", Session["username"].ToString()), new SqlParameter("@mobil", txtmobil.Text),
                                        new SqlParameter("@family", txtfamily.Text), new SqlParameter("@image", Session["username"].ToString()));
                        lblmsg.Text = "ثبت با موفقیت انجام گردید";
                    }
                    else
                        lblmsg.Text = "فرمت فایل jpg مورد قبول می باشد";
                }
                else
                    lblmsg.Text = "حجم فایل انتخابی از 40 کیلو بایت بیشتر نباید باشد";

            }
            else
            {
                lblmsg.Text = "تصویری برای پروفایل انتخاب نشده است";
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // With no session, Convert.ToString(null) gives an empty user name. The lookup then
            // returns "0", and Verify fails on that non-base64 value.
            if (PasswordHash.Verify(oldpass.Text, con.Back_Query("select password from info where username=@username", new SqlParameter("@username", Convert.ToString(Session["username"])))))
            {
                checkpass.Visible=false;
             // Hash makes a fresh salt, so the stored value changes even if the new password
             // equals the old one. The UPDATE runs inside Back_Query, and its return is not used.
             con.Back_Query("update info set password=@password where username=@username", new SqlParameter("@password", PasswordHash.Hash(newpass.Text)), new SqlParameter("@username", Convert.ToString(Session["username"])));
             checkpass.Visible=true ;
             checkpass.Text="رمز عبور شما با موفقیت تغییر یافت";
   
            }else
            {
                checkpass.Visible=true ;
                checkpass.Text="رمز عبور شما صحیح نمی باشد";
            }
        }



       
    }
}
