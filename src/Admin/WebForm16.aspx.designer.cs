namespace MySite.Admin
{
    public partial class WebForm16
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
