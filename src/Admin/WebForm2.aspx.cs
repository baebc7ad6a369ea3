/*
 * Sends one email to every address stored in the info table. The drop-down is filled with those
 * addresses on first load only. The editor script is registered on every request, so the note box
 * is replaced after postbacks too.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace MySite.Admin
{
    public partial class WebForm2 : System.Web.UI.Page
    {
        Email mail = new Email();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ConnectionClass con = new ConnectionClass();
                con.Load_Combo("select email from info", DropDownList1);
                DropDownList1.DataBind();
            }
            string cs = "CKEDITOR.replace( '" + txtnote.ClientID + "',{skin : 'kama'});";
            ClientScript.RegisterStartupScript(this.GetType(), "Editor", cs, true);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Loops over all drop-down items, not just the selected one. Each send's bool result
            // is ignored, so a failed address neither stops the loop nor changes the message
            // written afterwards.
            for (int i = 0; i < DropDownList1.Items.Count; i++)
                mail.send_mail(txtsubject.Text, txtnote.Text, DropDownList1.Items[i].Value);
            txtresiver.Text = "ارسال با موفقیت انجام گردید";
        }
        protected void txtresiver_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
