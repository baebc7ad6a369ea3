/*
 * News entry page. The first load fills DropDownList1 with "id collection" strings, and every load
 * attaches a CKEditor instance to TextBox1. The click inserts a news row whose collection id is
 * cut from the selected item.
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
    public partial class WebForm6 : System.Web.UI.Page
    {
        ConnectionClass con = new ConnectionClass();
        Date_ dt = new Date_();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                con.Load_Combo("select id+' '+collection as collection from collection",DropDownList1);
                DropDownList1.DataBind();
            }
            // This is registered on postbacks too, so the rich editor with the 'kama' skin
            // reappears after each round trip.
            string script = "CKEDITOR.replace( '" + TextBox1.ClientID + "'," +
                     "{skin : 'kama'});";
            ClientScript.RegisterStartupScript(this.GetType(), "Editor", script, true);
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
          
            if (con.ExecuteNonQuery("insert into news values(@subject,@note,@now, N'مدیر سایت','0',@collection)",
                new SqlParameter("@subject", subject.Text), new SqlParameter("@note", TextBox1.Text),
                new SqlParameter("@now", dt.CrentTime_Date()), new SqlParameter("@collection", DropDownList1.Text.Substring(0, DropDownList1.Text.IndexOf(' ')))) == "1")
            {
                lblmsg.Text = "ذخیره اطلاعات با موفقیت انجام گردید";
            



            }
            else
                lblmsg.Text = "خطائی در ثبت ایحاد شده است";

        }
    }
}
