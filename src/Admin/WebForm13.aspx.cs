/*
 * Lists news rows in a grid and deletes one by the id typed into a text box. Each page instance
 * holds one ConnectionClass. Page_Load rebinds the grid on every request, postbacks included,
 * before the click handler runs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MySite.Admin
{
    public partial class WebForm13 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        protected void Page_Load(object sender, EventArgs e)
        {
            con.View("select id as[کد],subject as [مطلب] from news", GridView1);
            GridView1.DataBind();

        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // Doubling single quotes keeps the typed id inside its SQL string literal. An id with
            // no matching row deletes nothing, yet the message below is still set.
            con.Back_Query("delete from news where id='" + TextBox1.Text.Replace("'", "''") + "'");
            lblmsg.Text = "خبر مورد نظر با موفقیت حذف گردید";
            // After a delete, the grid is reloaded with a different second column than Page_Load
            // shows: the first 25 characters of note.
            con.View("select id as[کد], SUBSTRING(note,1,25) as [مطلب] from news", GridView1);
            GridView1.DataBind();
        }
    }
}
