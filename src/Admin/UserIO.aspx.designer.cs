namespace MySite.Admin
{
    public partial class WebForm12
    {
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
