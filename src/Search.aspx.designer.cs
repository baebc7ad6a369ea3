namespace MySite
{
    public partial class WebForm18
    {
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
