/*
 * Registration page that honours only local return URLs: Page_Load puts a checked ReturnUrl into
 * the wizard's continue destination, and once the user is created, CreatedUser signs them in and
 * redirects there. The URL is checked again before redirecting, so the site root is the fallback.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TravelManagerWeb.Account
{
    public partial class Register : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            RegisterUser.ContinueDestinationPageUrl = IsLocalUrl(returnUrl) ? returnUrl : String.Empty;
        }

        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url[0] == '/')
            {
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            return url.Length > 1 && url[0] == '~' && url[1] == '/';
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            // false issues a session cookie rather than a persistent one.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (!IsLocalUrl(continueUrl))
            {
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
