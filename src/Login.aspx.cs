/*
 * Handles site login and logout on one page. A request that arrives with a user in Session is
 * treated as a logout: the exit time is written to that user's io rows, the session entry is
 * cleared and the browser goes home. A successful login verifies the hashed password, inserts an
 * io row and then stores the user name in Session.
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
    public partial class WebForm3 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        Date_ dt = new Date_();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["username"] != null)
            {
                // The update matches every io row for that user name, not just the latest one.
                con.Back_Query("update io set exity ='" + dt.CrentTime_Date() + "' where username='" + Session["username"].ToString().Replace("'", "''") + "'");

                Session["username"] = null;
                Response.Redirect("~/Default.aspx");
            }

        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {

            if (PasswordHash.Verify(txtpass.Text, con.Back_Query("select password from info where username=@username", new SqlParameter("@username", txtuser.Text))))
            {
                // The io row holds the user name, client address, current time and a zero exit
                // value. ExecuteNonQuery's result is not checked, so a failed insert still lets
                // the login proceed.
                con.ExecuteNonQuery("insert into io values(N'" + txtuser.Text.Replace("'", "''") + "',N'" + Request.UserHostAddress + "',N'" + dt.CrentTime_Date() + "',N'0')");


                Session["username"] = txtuser.Text;
                Response.Redirect("~/Default.aspx");
            }
            else
            {

                lblerror.Text = "نام کاربری یا رمز عبور معتبر  نمی باشد";
            }

        }
    }
}
