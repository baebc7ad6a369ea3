/*
 * Admin page that shows the current site title from the setting table and lets an administrator
 * overwrite it with the text typed in TextBox1.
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
    public partial class WebForm6 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        protected void Page_Load(object sender, EventArgs e)
        {
            Label1.Text = "عنوان فعلی سایت: " + con.Back_Query("select sitetitle from setting ");
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // ExecuteNonQuery returns the string "1" or "0", not a row count. The update has no
            // WHERE clause, so every setting row gets the new title.
            if (con.ExecuteNonQuery("update setting set sitetitle=@title ", new SqlParameter("@title", TextBox1.Text)) != "0")
                lblmsg.Text = "عملیات با موفقیت انجام گردید";
            else
                lblmsg.Text = "عملیات ثبت با مشکل روبه رو شده است";
        }
    }
}
