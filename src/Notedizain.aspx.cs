/*
 * Page that lists notes newest first in GridView1 and lets a visitor post one from TextBox1 and
 * the CKEditor-backed TextBox2. After posting, the grid is reloaded so the new note shows in the
 * same response.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace MySite
{
    public partial class WebForm5 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        Date_ dt = new Date_();
        protected void Page_Load(object sender, EventArgs e)
        {
            con.View("select id,note,username,now from note  order by id desc", GridView1);
            GridView1.DataBind();
            string script = "CKEDITOR.replace( '" + TextBox2.ClientID + "'," +
                    "{skin : 'kama'});";
            ClientScript.RegisterStartupScript(this.GetType(), "Editor", script, true);

        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            if (con.ExecuteNonQuery("insert into note values(@text1,@text2,@now)", new SqlParameter("@text1", TextBox1.Text), new SqlParameter("@text2", TextBox2.Text), new SqlParameter("@now", dt.CrentTime_Date())) == "1")
            {
                // On success the entry form is hidden. On failure an error marker is appended to
                // TextBox1, and the form stays with the user's text.
                divnote.Visible = false;
            }
            else
                TextBox1.Text += "♦خطا در ازسال نوشته";
            // Page_Load bound the grid before this handler ran, so it is bound again to include
            // the row just inserted.
            con.View("select id,note,username,now from note  order by id desc", GridView1);
            GridView1.DataBind();
            string script = "CKEDITOR.replace( '" + TextBox2.ClientID + "'," +
                       "{skin : 'kama'});";
            ClientScript.RegisterStartupScript(this.GetType(), "Editor", script, true);
        }
    }
}
