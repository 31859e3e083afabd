/*
 * Code-behind for the master page that wraps the site's pages. The fields are the layout's head
 * and main placeholders, script manager, login view and navigation links, all bound from the
 * markup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Sample.Web.NonMVC
{
    public partial class SiteMaster : System.Web.UI.MasterPage
    {
        protected System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected System.Web.UI.ScriptManager MasterPageScriptManager;
        protected System.Web.UI.WebControls.LoginView HeadLoginView;
        protected System.Web.UI.HtmlControls.HtmlAnchor HeadHomeLink;
        protected System.Web.UI.HtmlControls.HtmlAnchor HeadAboutLink;
        protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
