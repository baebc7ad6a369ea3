using System;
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

            if (con.Back_Query("select username from info where username='" + txtuser.Text.Replace("'", "''") + "' and password='" + txtpass.Text.Replace("'", "''") + "' ") != "0")
            {


                Application["username"] = txtuser.Text;
                Response.Redirect("~/Admin/Admin.aspx");
            }
            else
            {

                lblerror.Text = "نام کاربری یا رمز عبور معتبر  نمی باشد";
            }


        }
    }
}
