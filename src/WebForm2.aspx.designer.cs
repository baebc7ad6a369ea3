namespace MySite
{
    public partial class WebForm2
    {
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.HyperLink lblerroe;
    }
}
