/*
 * Home page that lists all news rows newest first in DataList1, cutting each subject to 10 and
 * each note to 50 characters in SQL; the list is rebound on every request.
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
    public partial class WebForm11 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ConnectionClass con = new ConnectionClass();
            con.ViewDataList("select id,substring(subject,1,10) as subject ,substring(note,1,50) as note,visit,image,now from news order by id desc", DataList1);
            DataList1.DataBind();

        }
    }
}
