/*
 * Login page code-behind that passes the incoming ReturnUrl on to the registration link.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TravelManagerWeb.Account
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // UrlEncode keeps the value as one query parameter; without a ReturnUrl, the link ends
            // with an empty parameter.
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }
    }
}
