namespace MySite
{
    public partial class WebForm1
    {
        protected global::System.Web.UI.WebControls.DataList DataList2;
    }
}
