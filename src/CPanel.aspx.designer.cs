namespace MySite
{
    public partial class CPanel
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.TextBox txtuser;
        protected global::System.Web.UI.WebControls.TextBox txtpass;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.Label lblerror;
    }
}
