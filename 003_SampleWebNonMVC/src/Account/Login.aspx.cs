/*
 * Code-behind for the login page; it only carries the incoming return URL over into the
 * registration link.
 */
using System;
using System.Web;
using System.Web.UI;

namespace Sample.Web.NonMVC.Account
{
    public partial class Login : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.HyperLink RegisterHyperLink;
        protected System.Web.UI.WebControls.Login LoginUser;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Encoding keeps the whole return URL as one query value, so its own '&' or '?' can't
            // split off parameters; with no ReturnUrl the link ends in an empty value.
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }
    }
}
