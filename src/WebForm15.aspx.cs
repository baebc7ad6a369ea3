/*
 * Feedback form. The editor is attached to txtpass, so that box carries the idea text. The click
 * handler inserts the name, that text and the current time into idea.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MySite
{
    public partial class WebForm15 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string cs = "CKEDITOR.replace( '" + txtpass.ClientID + "',{skin : 'kama'});";
            ClientScript.RegisterStartupScript(this.GetType(), "Editor", cs, true);
        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            ConnectionClass con = new ConnectionClass();
            Date_ dt = new Date_();
            con.Back_Query("insert into idea values(N'" + txtuser.Text.Replace("'", "''") + "',N'" + txtpass.Text.Replace("'", "''") + "',N'"+dt.CrentTime_Date()+"')");
            // The same box then receives the status message, which replaces the submitted text.
            txtpass.Text = "ثبت نظر با موفقیت انجام گردید";
        }
    }
}
