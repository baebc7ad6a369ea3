/*
 * Admin page that lists every row of the io login log in GridView1, using SELECT aliases as
 * Persian column headers; the grid is refilled on each request.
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
    public partial class WebForm12 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ConnectionClass con = new ConnectionClass();
            con.View("SELECT     id AS ردیف, username AS [نام کاربری], ipaddress AS [آی پی دستگاه], entry AS [زمان ورود], exity AS [زمان خروج] FROM  io", GridView1);
            // View only sets DataSource, so this DataBind is what renders the rows.
            GridView1.DataBind();
            
        }
    }
}
