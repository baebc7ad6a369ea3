namespace MySite
{
    public partial class ClassicMaster
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.HyperLink userpanel;
        protected global::System.Web.UI.HtmlControls.HtmlTable tbllogin;
        protected global::System.Web.UI.WebControls.TextBox txtuser;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox txtpass;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton3;
        protected global::System.Web.UI.WebControls.Label lblerror;
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink10;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtUserNameIdea;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtDesIdea;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.ImageButton btnIdea;
        protected global::System.Web.UI.WebControls.Label lbldate;
        protected global::System.Web.UI.WebControls.HyperLink lblvisit;
        protected global::System.Web.UI.WebControls.Image Image11;
        protected global::System.Web.UI.WebControls.HyperLink lbluser;
        protected global::System.Web.UI.WebControls.TextBox Text1;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.Label lblhadis;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell BoxOzviat;
        protected global::System.Web.UI.WebControls.TextBox Text2;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton4;
        protected global::System.Web.UI.WebControls.DataList DataListLink;
        protected global::System.Web.UI.WebControls.DataList DataListArchive;
        protected global::System.Web.UI.WebControls.DataList DataListBook;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;
    }
}
