/*
 * Manages news collections. It lists them, inserts a new one from a drop-down value and a name,
 * and deletes one by id. Page_Load rebinds the grid on each request, and insert and delete rebind
 * it again afterwards so the grid reflects the change.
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
    public partial class WebForm15 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        protected void Page_Load(object sender, EventArgs e)
        {
            con.View("select id as[کد مجموعه],collection as[نام مجموعه] from collection", GridView1);
            GridView1.DataBind();

        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // ExecuteNonQuery's result is compared with the text "1". The grid refresh and Label1
            // are updated only on that exact value; any other result leaves the page as Page_Load
            // built it.
            if (con.ExecuteNonQuery("insert into collection values(N'" + DropDownList1.Text.Replace("'", "''") + "',N'" + TextBox1.Text.Replace("'", "''") + "')") == "1")
            {
                con.View("select id as[کد مجموعه],collection as[نام مجموعه] from collection", GridView1);
                GridView1.DataBind();

                Label1.Text = "ثبت با موفقیت انجام گردید";
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Unlike the insert, the delete reports no outcome; the grid is simply reloaded.
            con.Back_Query("delete from collection where id ='" + TextBox3.Text.Replace("'", "''") + "'");
            con.View("select id as[کد مجموعه],collection as[نام مجموعه] from collection", GridView1);
            GridView1.DataBind();
        }
    }
}
