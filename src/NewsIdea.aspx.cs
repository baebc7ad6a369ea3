/*
 * Shows comments for a news item and adds new ones. The item id comes from the id query-string
 * value, defaulting to an empty string, and CKEditor is attached to the comment box on every
 * request. Page_Load lists the matching newsidea rows. The click handler inserts a row with the
 * name, text, current time and that id, then reloads the grid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MySite
{
    public partial class WebForm13 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        Date_ dt = new Date_();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The filter compares the newsidea table's own id column with the query-string value.
            con.View("select id,note,username,now from newsidea where id='" + (Request.QueryString["id"] ?? "").Replace("'", "''") + "' order by id desc", GridView1);
            GridView1.DataBind();
            string cs = "CKEDITOR.replace( '" + TextBox2.ClientID + "',{skin : 'kama'});";
            ClientScript.RegisterStartupScript(this.GetType(), "Editor", cs, true);
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            // The insert lists no columns, so the value order must match the table's column order.
            con.Back_Query("insert into NewsIdea values(N'" + TextBox1.Text.Replace("'", "''") + "',N'" + TextBox2.Text.Replace("'", "''") + "',N'" + dt.CrentTime_Date() + "','" + (Request.QueryString["id"] ?? "").Replace("'", "''") + "')");
            con.View("select id,note,username,now from newsidea where id='" + (Request.QueryString["id"] ?? "").Replace("'", "''") + "' order by id desc", GridView1);
            GridView1.DataBind();
        }
    }
}
