/*
 * Code-behind for the registration wizard. On load it keeps the requested return URL only if it is
 * local. Once the user is created, it signs them in and redirects to that URL, or to the site root
 * if the URL is missing or not local. IsLocalUrl is the single check both steps share.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace Sample.Web.NonMVC.Account
{
    public partial class Register : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.CreateUserWizard RegisterUser;
        protected System.Web.UI.WebControls.CreateUserWizardStep RegisterUserWizardStep;

        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            // A null value here leaves the wizard without a continue destination.
            RegisterUser.ContinueDestinationPageUrl = IsLocalUrl(returnUrl) ? returnUrl : null;
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            // The cookie is not persistent, so the sign-in lasts only for the browser session.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            // The URL is checked again because the destination property could have changed since
            // load.
            if (String.IsNullOrEmpty(continueUrl) || !IsLocalUrl(continueUrl))
            {
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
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
            if (url.Length > 1 && url[0] == '~' && url[1] == '/')
            {
                return url.Length == 2 || (url[2] != '/' && url[2] != '\\');
            }
            return false;
        }
    }
}
