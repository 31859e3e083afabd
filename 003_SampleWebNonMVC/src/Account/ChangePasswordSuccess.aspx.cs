/*
 * Code-behind for the page shown after a password change; it does nothing.
 */
namespace Sample.Web.NonMVC.Account
{
    using System;
    using System.Web;
    using System.Web.UI;

    public partial class ChangePasswordSuccess : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
