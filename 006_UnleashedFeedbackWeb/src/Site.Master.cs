/*
 * Master page that content pages share: it holds the head and main placeholders, a form and an
 * image, and its load handler does nothing.
 */
using System;

namespace UnleashedFeedbackWeb
{
    public class Site : System.Web.UI.MasterPage
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.WebControls.ContentPlaceHolder head;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolderMain;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }

}
