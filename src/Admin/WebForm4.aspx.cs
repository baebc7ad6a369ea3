/*
 * Replaces the site background image with an uploaded JPEG. The click handler checks three things
 * in order: that a file was posted, that it is at most 100 KB, and that its extension is .jpg.
 * Each failed check writes its own message to lblmsg.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace MySite.Admin
{
    public partial class WebForm4 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            string imageName = "Body";
            if (FileUpload1.HasFile)
            {
                // 100 * 1024 = 102400 bytes, so a 102400-byte file passes and a 102401-byte file
                // fails.
                if (FileUpload1.PostedFile.ContentLength <= 100 * 1024)
                {
                    string filename = FileUpload1.PostedFile.FileName;
                    string extension = System.IO.Path.GetExtension(filename);
                    // Lower-casing lets .JPG or .Jpg pass the check, while .jpeg is still
                    // rejected.
                    extension = extension.ToLower();
                    if (extension == ".jpg")
                    {
                        // The file is saved under a fixed name, so each upload overwrites the
                        // previous image at that path.
                        FileUpload1.SaveAs(Server.MapPath("/Master/Css/"+ imageName + ".jpg"));                        
                        Image1.ImageUrl = "/Master/Css/" + imageName + extension;
                        lblmsg.Text = "ذخیره اطلاعات با موفقیت انجام گردید";
                    }
                    else
                        lblmsg.Text = "فرمت فایل jpg مورد قبول می باشد";
                }
                else
                    lblmsg.Text = "حجم فایل انتخابی از 100 کیلو بایت بیشتر نباید باشد";
            }
            else
                lblmsg.Text = "تصویری برای پس زمینه سایت انتخاب نشده است";

        }
    }
}
