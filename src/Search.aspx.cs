/*
 * Searches news for the serach query-string value anywhere in the subject or mark columns. It
 * binds the matches with an excerpt and shows how many rows the grid holds after binding.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MySite
{
    public partial class WebForm18 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ConnectionClass con = new ConnectionClass();
            // In SQL Server, SUBSTRING from position 0 with length 300 yields the first 299
            // characters, because positions start at 1.
            con.View("select id,subject,substring(mark,0,300)as mark from news where (subject like '%" + (Request.QueryString["serach"] ?? "").Replace("'", "''") + "%') or  (mark like '%" + (Request.QueryString["serach"] ?? "").Replace("'", "''") + "%')", GridView1);
            GridView1.DataBind();
            Label5.Text = "نتیجه جستجو " + GridView1.Rows.Count.ToString() + " مورد" ; 
        }
    }
}
