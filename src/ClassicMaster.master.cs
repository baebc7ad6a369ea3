/*
 * Master page shared by the public pages. On the first load it fills the sidebar from the setting,
 * io, news, collection and link tables and shows today's Persian date. It also shows either a
 * login box or a user panel, depending on Session["username"]. Its handlers redirect to search,
 * log a user in by checking the typed password against the stored hash and writing an io row, and
 * store visitor ideas.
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
    public partial class ClassicMaster : System.Web.UI.MasterPage
    {

        ConnectionClass con = new ConnectionClass();
        Date_ dt = new Date_();

        protected void Page_Load(object sender, EventArgs e)
        {

            // Everything below is filled only on the first request; on postbacks these controls
            // are not refilled here.
            if (!IsPostBack)
            {

                Label2.Text = con.Back_Query("select about from setting");

          

                lbldate.Text = "امروز:" + dt.Curent_Day_Week() + " " + dt.Curent_Day() + " " + dt.Cutent_month_String() + dt.Curent_Year();
                lblhadis.Text = con.Back_Query("select top 1 pm from setting");
                // Today's count takes io rows whose Entry equals CrentTime_Date(). That value is a
                // weekday, day, month name and year with no time part, so every entry made today
                // matches; the total counts all rows.
                lblvisit.Text = "بازدیدامروز: " + con.Back_Query("select count(id) from io where Entry=@entry", new SqlParameter("@entry", dt.CrentTime_Date())) + "کل: " + con.Back_Query("select count(id) from io ");
                if (Session["username"] == null)
                {
                    tbllogin.Visible = true;
                    lbluser.Text = "کاربرمیهمان";
                    userpanel.Visible=false;

                }
                else
                {
                    tbllogin.Visible = false;
                    lbluser.Text = "خروج/"+Session["username"].ToString();
                    userpanel.Visible = true;
                }
          
                con.ViewDataList("select top 10 id,subject,visit,now from news", DataListArchive);
                DataListArchive.DataBind();
                con.ViewDataList("SELECT  id, collection FROM collection", DataListLink);
                DataListLink.DataBind();
                con.ViewDataList("select id, note, link FROM link", DataListBook);
                DataListBook.DataBind();
            }



        }


        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            Response.Redirect("~/Search.aspx?Serach=" + Server.UrlEncode(Text1.Text));
        }
        protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
        {
            // Back_Query returns "0" when no user matches. "0" is not valid base64, so Verify
            // returns false and the login fails as it would for a wrong password.
            if (PasswordHash.Verify(txtpass.Text, con.Back_Query("select password from info where username=@username", new SqlParameter("@username", txtuser.Text))))
            {
                // The io row records the user name, the client address and today's date string.
                // Its exit column starts at "0" until Session_End overwrites it.
                con.ExecuteNonQuery("insert into io values(@username,@ip,@entry,N'0')", new SqlParameter("@username", txtuser.Text), new SqlParameter("@ip", Request.UserHostAddress), new SqlParameter("@entry", dt.CrentTime_Date()));
                Session["username"] = txtuser.Text;
                Response.Redirect("~/Default.aspx");
            }
            else
            {
                lblerror.Text = "نام کاربری یا رمز عبور معتبر  نمی باشد";
                Response.Redirect("~/Login.aspx");
            }
        

        }

        protected void btnIdea_Click(object sender, ImageClickEventArgs e)
        {
            con.Back_Query("insert into idea values(@username,@description,@now)", new SqlParameter("@username", txtUserNameIdea.Text), new SqlParameter("@description", txtDesIdea.Text), new SqlParameter("@now", dt.CrentTime_Date()));
            txtpass.Text = "ثبت نظر با موفقیت انجام گردید";
        }
        protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
        {
            BoxOzviat.Visible = false;
        }
    }
}
