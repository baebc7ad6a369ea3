/*
 * Read-only admin page that loads every row of the Idea table into a grid on each request. SQL
 * aliases rename the id, user name, idea and time columns.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MySite.Admin
{
    public partial class WebForm16 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ConnectionClass con = new ConnectionClass();
            con.View("SELECT     id AS ردیف, Username AS [نام و نام خانوادگی], Idea AS نظر, now AS زمان FROM         Idea", GridView1);
            GridView1.DataBind();
        }
    }
}
