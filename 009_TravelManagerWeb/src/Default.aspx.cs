/*
 * Default page code-behind with an empty Page_Load and no server-side logic.
 */
using System;
using System.Web.UI;

namespace TravelManagerWeb
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
