/*
 * Admin page that replaces the site's top image. The click handler accepts one .jpg of at most 40
 * KB, saves it over /Master/Css/top.jpg and previews it; otherwise lblmsg says which check failed.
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
    public partial class WebForm3 : System.Web.UI.Page
    { 
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            
            string filename = "top";
            if (FileUpload1.HasFile)
            {
                // 40 * 1024 = 40960 bytes, so a 40960-byte file passes and a 40961-byte file does
                // not.
                if (FileUpload1.PostedFile.ContentLength <= 40 * 1024)
                {
                    string filepath=FileUpload1.PostedFile.FileName;
                    string ext=System.IO.Path.GetExtension(filepath);
                    // The test looks only at the file name's extension. Lower-casing lets
                    // "PHOTO.JPG" pass, while ".jpeg" is rejected.
                    ext=ext.ToLower();
                    if (ext==".jpg")
                    {
                        FileUpload1.SaveAs(Server.MapPath("/Master/Css/top.jpg"));
                        Image1.ImageUrl = "/Master/Css/" + filename + ext;
                        lblmsg.Text = "ذخیره اطلاعات با موفقیت انجام گردید";
                        
                    }else
                        lblmsg.Text="فرمت فایل jpg مورد قبول می باشد";
                }else
                    lblmsg.Text="حجم فایل انتخابی از 40 کیلو بایت بیشتر نباید باشد";
                
            }else
            {
                lblmsg.Text="تصویری برای لوگوی سایت انتخاب نشده است";
            }
        }
    }
}
