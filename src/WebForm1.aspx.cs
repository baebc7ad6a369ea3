/*
 * Home page. On first load only, it sets the browser title from setting and binds the newest news
 * items, joined to their collection names, to a data list. Postbacks skip both queries.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MySite
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ConnectionClass con = new ConnectionClass();
            if (!IsPostBack)
            {
                Title = con.Back_Query("SELECT  SiteTitle FROM  setting");
                // The inner join leaves out news whose collection id has no collection row. Mark
                // is cut to 899 characters, because SUBSTRING starts at 0.
                con.ViewDataList("SELECT  news.id, SUBSTRING(news.mark, 0, 900) AS mark, news.subject, news.now, news.visit, collection.collection FROM news INNER JOIN  collection ON news.collection = collection.id ORDER BY news.id DESC", DataList2);
                DataList2.DataBind();
            }
        }

        protected void DataList2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
