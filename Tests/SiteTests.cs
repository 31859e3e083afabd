/*
 * End-to-end checks over HTTP. The tests drive Browser instances through pages and Web Forms
 * post-backs and read status codes, redirect targets, cookies and page text. Random user names
 * mean each run registers new accounts, all with the password secret1 that Register sets. Register
 * and LogIn each start a new Browser, so their cookies stay apart.
 */
using System;
using System.Web;
using MbUnit.Framework;

namespace Tests
{
    /// <summary>Over HTTP against the running site (003_SampleWebNonMVC/serve.sh).</summary>
    [TestFixture]
    public class SiteTests
    {
        /// <summary>
        /// "user" followed by the first 8 hex digits of a GUID.
        /// </summary>
        private static string NewUser() => "user" + Guid.NewGuid().ToString("N").Substring(0, 8);

        private static Browser Register(string user, string returnUrl) =>
            new Browser().Get("Account/Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(returnUrl)).Submit("StepNextButtonButton",
                "UserName", user, "Password", "secret1", "ConfirmPassword", "secret1", "Email", user + "@example.org");

        private static Browser LogIn(string user, string password) =>
            new Browser().Get("Account/Login.aspx").Submit("LoginButton", "UserName", user, "Password", password);

        [Test]
        public void PagesComeThroughTheMasterPage()
        {
            foreach (string page in new[] { "", "About.aspx" })
            {
                Browser browser = new Browser().Get(page);
                Assert.AreEqual(200, browser.Status);
                Assert.Contains(browser.Html, "href=\"Default.aspx\">Home</a>");
                Assert.Contains(browser.Html, "href=\"About.aspx\">About</a>");
                Assert.Contains(browser.Html, "href=\"Account/Login.aspx\">Log In</a>");
            }
        }

        [Test]
        public void RegisteringSignsInAndReturnsToALocalUrlOnly()
        {
            string user = NewUser();
            Browser browser = Register(user, "/About.aspx");
            // Register's post-back answers with a redirect that Browser does not follow, so
            // Location is the ReturnUrl itself.
            Assert.AreEqual("/About.aspx", browser.Location);
            Assert.IsTrue(browser.SignedIn, "No forms cookie after registering.");
            Assert.Contains(browser.Get("About.aspx").Html, "<span>" + user + "</span>");
            Assert.Contains(browser.Html, "Log Out");
            // A protocol-relative ReturnUrl pointing to another host is not used; the redirect
            // goes to the site root instead.
            Assert.AreEqual("/", Register(NewUser(), "//example.org").Location);
        }

        [Test]
        public void LoggingInNeedsTheRightPassword()
        {
            string user = NewUser();
            Register(user, "/");
            Assert.IsTrue(LogIn(user, "secret1").SignedIn, "No forms cookie after logging in.");
            Browser wrong = LogIn(user, "secret9");
            // A new Browser, so the cookie from the earlier successful login cannot make this one
            // look signed in.
            Assert.IsTrue(!wrong.SignedIn, "Signed in with a wrong password.");
            Assert.Contains(wrong.Html, "Your login attempt was not successful");
            // The ReturnUrl is passed on to the Register link URL-encoded, with a lowercase %2f.
            Assert.Contains(new Browser().Get("Account/Login.aspx?ReturnUrl=/About.aspx").Html, "href=\"Register.aspx?ReturnUrl=%2fAbout.aspx\"");
        }

        [Test]
        public void ChangingThePasswordNeedsASignedInUser()
        {
            // An anonymous request is redirected to the login page with a ReturnUrl.
            Assert.Contains(new Browser().Get("Account/ChangePassword.aspx").Location, "/Account/Login.aspx?ReturnUrl=");
            string user = NewUser();
            // Chained on the registering browser so that the request carries its forms cookie.
            Browser browser = Register(user, "/").Get("Account/ChangePassword.aspx").Submit("ChangePasswordPushButton",
                "CurrentPassword", "secret1", "NewPassword", "secret2", "ConfirmNewPassword", "secret2");
            Assert.Contains(browser.Location, "/Account/ChangePasswordSuccess.aspx");
            Assert.AreEqual(200, browser.Get("Account/ChangePasswordSuccess.aspx").Status);
            Assert.IsTrue(LogIn(user, "secret2").SignedIn, "The new password does not log in.");
            Assert.IsTrue(!LogIn(user, "secret1").SignedIn, "The old password still logs in.");
        }

        [Test]
        public void IsisShowsTheApplicationState()
        {
            Browser browser = new Browser().Get("isis");
            // Keys are matched as link text, HTML-encoded as the Isis list encodes them, so the
            // comma and parentheses must appear exactly.
            foreach (string key in new[] { "StartTime (DateTime)", "Name (String)", "Meaning Of Life, The Universe, and Everything (int)", "Complex Data Type (Routes)" })
                Assert.Contains(browser.Html, ">" + HttpUtility.HtmlEncode(key) + "</a>");
            Assert.Contains(browser.Html, "<td>Isis Sample</td>");
            Assert.Contains(browser.Html, "<td>42</td>");
            browser.Get("isis/application/show/" + Uri.EscapeDataString("Complex Data Type (Routes)"));
            // The trailing "<" requires each URL to end its cell, so "isis" cannot match inside
            // "isis/{controller}".
            foreach (string url in new[] { "isis<", "isis/{controller}<", "isis/{controller}/{action}<", "isis/{controller}/{action}/{parameter}<" })
                Assert.Contains(browser.Html, "Url = " + url);
            // A controller other than application gets the 404 branch.
            Assert.AreEqual(404, browser.Get("isis/nothing").Status);
        }
    }
}
