namespace MySite.Admin
{
    public partial class WebForm17
    {
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
    }
}
