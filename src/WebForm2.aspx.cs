/*
 * News detail page. It loads the item named by the id query string, sets the title to its subject,
 * binds the item to a grid and raises its visit count. A button sends the reader to the comments
 * page for the same id.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MySite
{
    public partial class WebForm2 : System.Web.UI.Page
    {
        /// <summary>
        /// Set in Page_Load on every request, postbacks included, so Button1_Click sees the id from
        /// the current URL.
        /// </summary>
        string NewsID;
        protected void Page_Load(object sender, EventArgs e)
        {
            ConnectionClass con = new ConnectionClass();
            NewsID = Request.QueryString["id"] ?? "";
            // The text "0" from Back_Query is treated as no such news item, and only the message
            // is shown.
            if (con.Back_Query("select id from news where id='" + NewsID.Replace("'", "''") + "'") == "0")
                lblerroe.Text = "کاربر عزیز خبری با مشخصات درخواستی موجود نمی باشد";
            else
            {
                Title = con.Back_Query("select subject from news where id='" + NewsID.Replace("'", "''") + "'");
                con.View("select id,subject,visit,now,mark from news where id='" + NewsID.Replace("'", "''") + "'", GridView1);
                GridView1.DataBind();
                // Visit is read as visit+1 and written back by a second query, so 12 becomes 13.
                con.Back_Query("update news set visit='" + con.Back_Query("select visit+1 from news where id='" + NewsID.Replace("'", "''") + "'") + "' where id='" + NewsID.Replace("'", "''") + "'");
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {

            Response.Redirect("~/NewsIdea.aspx?Id=" + NewsID);

        }
    }
}
