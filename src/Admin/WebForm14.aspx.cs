/*
 * Manages the link table. It shows all links in a grid, inserts a new link from two text boxes and
 * deletes one by id. Page_Load rebinds the grid on every request, so each click handler rebinds it
 * again after its change to show the updated rows.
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
    public partial class WebForm14 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        protected void Page_Load(object sender, EventArgs e)
        {
            con.View("select id as [کد لینک],note as[توضیح لینک],link as[مسیر لینک] from link", GridView1);
            GridView1.DataBind();
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // The insert names no columns, so the two values must line up with the table's column
            // order: the note, then the link. The N prefixes keep the text Unicode.
            con.Back_Query("insert into link values(N'" + TextBox1.Text.Replace("'", "''") + "',N'" + TextBox2.Text.Replace("'", "''") + "')");
            con.View("select id as [کد لینک],note as[توضیح لینک],link as[مسیر لینک] from link", GridView1);
            GridView1.DataBind();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Deletes the row whose id matches TextBox3. Quotes are doubled so the value stays
            // inside the literal.
            con.Back_Query("delete from link where id='" + TextBox3.Text.Replace("'", "''") + "'");
            con.View("select id as [کد لینک],note as[توضیح لینک],link as[مسیر لینک] from link", GridView1);
            GridView1.DataBind();
        }
    }
}
