namespace MySite
{
    public partial class WebForm11
    {
        protected global::System.Web.UI.WebControls.DataList DataList1;
    }
}
