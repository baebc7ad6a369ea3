namespace MySite
{
    public partial class WebForm17
    {
        protected global::System.Web.UI.WebControls.DataList DataList1;
    }
}
