/*
 * Lists the eight newest news items of one collection, chosen by the id query-string value, and
 * titles the page with that collection's name. Each item's mark is cut to 299 characters because
 * SUBSTRING starts at 0. A missing id becomes an empty string in both queries.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MySite
{
    public partial class WebForm17 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        protected void Page_Load(object sender, EventArgs e)
        {
            Title = "گروه های خبری  " + con.Back_Query("select collection from collection where id='" + (Request.QueryString["id"] ?? "").Replace("'", "''") + "'");
            con.ViewDataList("select top 8 id,substring(mark,0,300) as mark,subject,visit,now from news  where collection='" + (Request.QueryString["id"] ?? "").Replace("'", "''") + "'order by id desc", DataList1);
            DataList1.DataBind();
        }
    }
}
