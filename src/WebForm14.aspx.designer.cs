namespace MySite
{
    public partial class WebForm14
    {
        protected global::System.Web.UI.WebControls.Label lblmsg;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
