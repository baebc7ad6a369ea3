/*
 * User registration. The click handler first rejects a user name already in info. send_mail then
 * checks that the email is unused and mails a welcome message built from the user name and the
 * emailmsg setting. Only if that mail is sent is the info row inserted with the hashed password
 * and the date. The user is then signed in through Session and redirected home, and each failure
 * sets lblerror instead.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
namespace MySite
{
    public partial class WebForm4 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        Date_ dt = new Date_();
        /// <summary>
        /// Filled by send_mail just before sending; they live only for the page instance of one
        /// request.
        /// </summary>
        string Body, Subject;
        Email mail = new Email();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // C# string equality is ordinal, so a stored name that differs from the typed one only
            // in letter case does not count as taken.
            if (con.Back_Query("select username from info where username='" + txtuser.Text.Replace("'", "''") + "'") == txtuser.Text)
                lblerror.Text = "نام کاربری  معتبر نمی باشد";
            else if (send_mail())
            {
                // The welcome mail is already sent by this point, so a failed insert leaves a sent
                // mail with no account row. A result of the text "0" sets the error, and anything
                // else signs the user in.
                if (con.ExecuteNonQuery("insert into info values(N'" + txtuser.Text.Replace("'", "''") + "','" + PasswordHash.Hash(txtpass.Text) + "','" + txtemail.Text.Replace("'", "''") + "',N'"+dt.CrentTime_Date()+"') ") == "0")
                    lblerror.Text = "خطایی در ثبت انجام شده است لطفا مجددا اقدام نمایید";
                else                
                {
                    Session["username"] = txtuser.Text;
                    Response.Redirect("~/default.aspx");
                }
            }
        }
        private bool send_mail()
        {
            // The text "0" from Back_Query is treated as no row having that email, which allows
            // the mail to be sent.
            if (con.Back_Query("select email from info where email='" + txtemail.Text.Replace("'", "''") + "'") == "0")
            {
                Body = "عضویت در سایت ";
                Body = Body + "\n" + "کاربر عزیز" + txtuser.Text + "\n";
                Body = Body + con.Back_Query("select emailmsg from setting");
                Subject = "عضویت در سایت";


                if (mail.send_mail(Subject, Body, txtemail.Text) == false)
                {
                    lblerror.Text = "خطا در ارسال ایمیل فعالسازی";
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                lblerror.Text = "ایمیل وارد شده توسط کاربر دیگری ثبت شده است";
                return false;
            }
        }
    }
}
