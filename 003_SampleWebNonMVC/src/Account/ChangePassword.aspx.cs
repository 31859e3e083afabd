/*
 * Code-behind for the change-password page: ASP.NET binds the control field from the page markup,
 * and the load handler adds nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sample.Web.NonMVC.Account
{
    public partial class ChangePassword : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.ChangePassword ChangeUserPassword;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
