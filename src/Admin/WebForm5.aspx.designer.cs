namespace MySite.Admin
{
    public partial class WebForm5
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
