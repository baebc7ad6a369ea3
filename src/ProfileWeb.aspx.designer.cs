namespace MySite
{
    public partial class WebForm10
    {
        protected global::System.Web.UI.WebControls.Image Image7;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblmsg;
        protected global::System.Web.UI.WebControls.TextBox txtusername;
        protected global::System.Web.UI.WebControls.TextBox txtemail;
        protected global::System.Web.UI.WebControls.TextBox txtmobil;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtfamily;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
        protected global::System.Web.UI.WebControls.TextBox oldpass;
        protected global::System.Web.UI.WebControls.Label checkpass;
        protected global::System.Web.UI.WebControls.TextBox newpass;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;
        protected global::System.Web.UI.WebControls.TextBox treypass;
        protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
