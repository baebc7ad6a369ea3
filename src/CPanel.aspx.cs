/*
 * Admin login. The stored password for the typed user name is fetched with a parameterized query
 * and checked by PasswordHash.Verify. On a match, the user name goes into Session and the browser
 * is sent to the admin home page; otherwise an error label is set.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MySite
{
    public partial class CPanel : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {

            if (PasswordHash.Verify(txtpass.Text, con.Back_Query("select password from info where username=@username", new SqlParameter("@username", txtuser.Text))))
            {


                Session["username"] = txtuser.Text;
                Response.Redirect("~/Admin/Admin.aspx");
            }
            else
            {

                lblerror.Text = "نام کاربری یا رمز عبور معتبر  نمی باشد";
            }


        }
    }
}
