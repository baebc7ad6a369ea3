/*
 * Admin page that shows the stored email message text from the setting table and replaces it with
 * TextBox1's text on click.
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

namespace MySite.Admin
{
    public partial class WebForm7 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        protected void Page_Load(object sender, EventArgs e)
        {
            Label1.Text = "متن قبلی: " + con.Back_Query("select   EmailMsg from setting");
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // The UPDATE runs through Back_Query, and the string it returns is not used here.
            con.Back_Query("update setting set EmailMsg=@msg", new SqlParameter("@msg", TextBox1.Text));
            lblmsg.Text="عملیات درج با موفقیت انجام گردید";
        }
    }
}
