namespace MySite
{
    public partial class WebForm3
    {
        protected global::System.Web.UI.WebControls.TextBox txtuser;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtpass;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.Label lblerror;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
    }
}
