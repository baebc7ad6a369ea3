/*
 * Edits the pm text in the setting table through a CKEditor box. Page_Load loads the current value
 * into Label1 and attaches the editor on each request. The click handler's update has no WHERE
 * clause, so it sets pm in every setting row.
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
    public partial class WebForm9 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs before the click handler on a postback, so Label1 still shows the previous
            // value right after saving.
            Label1.Text = con.Back_Query("select pm from setting");
            string cs = "CKEDITOR.replace( '" + TextBox1.ClientID + "',{skin : 'kama'});";
            ClientScript.RegisterStartupScript(this.GetType(), "Editor", cs, true);

        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            con.Back_Query("update setting set pm =N'" + TextBox1.Text.Replace("'", "''") + "'");
            lblmsg.Text = "ثبت با موفقیت انجام گردید";
        }
    }
}
