/*
 * Code-behind for a page whose load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Sample.Web.NonMVC
{
    public partial class About : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
