/*
 * Each Browser is one client session with its own cookies. Get and Submit both go through Send,
 * which stores the URL, status, Location header and body of the response. Submit therefore posts
 * back the page that the last call loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;

namespace Tests
{
    /// <summary>
    /// Talks HTTP to the running site (SITE_URL, by default serve.sh's address) with its own cookies
    /// (Mono names the forms cookie .MONOAUTH), following no redirects, and posts back Web Forms pages.
    /// </summary>
    public class Browser
    {
        public static readonly Uri Site = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/");

        private readonly CookieContainer cookies = new CookieContainer();
        private Uri url;

        public int Status { get; private set; }
        public string Location { get; private set; }
        public string Html { get; private set; }

        /// <summary>
        /// An empty cookie value counts as not signed in.
        /// </summary>
        public bool SignedIn => cookies.GetCookies(Site)[".MONOAUTH"] is Cookie cookie && cookie.Value != "";

        public Browser Get(string path) => Send(path, null);

        /// <summary>Posts the page back with its hidden fields, the fields given by ID (name, value, ...) and the button.</summary>
        public Browser Submit(string button, params string[] fields)
        {
            // Picks up only hidden inputs whose attributes run type, then name, then value. Values
            // are HTML-decoded, and a repeated name makes ToDictionary throw.
            Dictionary<string, string> form = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" [^>]*value=\"([^\"]*)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => HttpUtility.HtmlDecode(m.Groups[2].Value));
            // Fields come in ID/value pairs, so an odd count runs past the end of the array.
            for (int i = 0; i < fields.Length; i += 2)
                form[Name(fields[i])] = fields[i + 1];
            form[Name(button)] = "submit";
            return Send(url.PathAndQuery, string.Join("&", form.Select(f => f.Key + "=" + HttpUtility.UrlEncode(f.Value))));
        }

        /// <summary>
        /// Finds the full name attribute that ends in $ plus the ID; an ID with no match gives an
        /// empty name.
        /// </summary>
        private string Name(string id) => Regex.Match(Html, "name=\"([^\"]*\\$" + id + ")\"").Groups[1].Value;

        private Browser Send(string path, string body)
        {
            url = new Uri(Site, path);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            // Redirects are not followed, so Status and Location describe the redirect itself,
            // which is what the tests check.
            request.AllowAutoRedirect = false;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (StreamWriter writer = new StreamWriter(request.GetRequestStream()))
                    writer.Write(body);
            }
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                Status = (int)response.StatusCode;
                Location = response.Headers["Location"];
                Html = reader.ReadToEnd();
            }
            return this;
        }
    }
}
