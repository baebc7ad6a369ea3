/*
 * Shows one subject row chosen by the id query-string value and raises its visit count by one.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MySite
{
    public partial class WebForm14 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ConnectionClass con = new ConnectionClass();
            // A result of the text "0" is treated as not found, and only the message is set.
            if (con.Back_Query("select id from subject where id='" + (Request.QueryString["id"] ?? "").Replace("'", "''") + "'") == "0")
                lblmsg.Text = "کاربر عزیز مطلبی با مشخصات درخواستی موجود نمی باشد";
            else
            {
                con.View("select id,note,visit,now from subject where id='" + Request.QueryString["id"].Replace("'", "''") + "'", GridView1);
                GridView1.DataBind();
                // The increment takes two round trips: the inner query reads visit+1 and the outer
                // update writes it back, so a visit of 7 becomes 8.
                con.Back_Query("update subject set visit='" + con.Back_Query("select visit+1 from subject where id='" + Request.QueryString["id"].Replace("'", "''") + "'") + "' where id='" + Request.QueryString["id"].Replace("'", "''") + "'");
            }

        }
    }
}
