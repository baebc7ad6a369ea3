/*
 * Application class that writes an io row when the application starts. When a logged-in session
 * ends, it stamps the exit date on that user's io rows.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace MySite
{
    public class Global : System.Web.HttpApplication
    {
        ConnectionClass con = new ConnectionClass();

        Date_ dt = new Date_();
        /// <summary>
        /// Dns.GetHostName gives the server machine's name, which Application_Start stores in the
        /// io ip column.
        /// </summary>
        string hostName = System.Net.Dns.GetHostName();
        protected void Application_Start(object sender, EventArgs e)
        {
            con.ExecuteNonQuery("insert into io values(N'کاربرمیهمان',@ip,@entry,N'0')", new SqlParameter("@ip", hostName), new SqlParameter("@entry", dt.CrentTime_Date()));
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {
            // The UPDATE has no date filter, so every io row for this user name gets the same exit
            // date, not only the latest login.
            if (Session["username"] != null)
                con.Back_Query("update io set exity =@exity where username=@username", new SqlParameter("@exity", dt.CrentTime_Date()), new SqlParameter("@username", Session["username"].ToString()));
            Session["username"] = null;
        }

        protected void Application_End(object sender, EventArgs e)
        {

        }

    }
}
