/*
 * Drives ASP.NET pages over HTTP for the tests. Get loads a page, and Post sends the current
 * page's form back with chosen fields, so hidden state fields travel with it. Both go through
 * Send, which shares one cookie container and follows redirects itself. Send records the final
 * address and page, which the next Post uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Tests
{
    /// <summary>
    /// Gets pages and posts their forms back as a browser does, keeping the cookies.
    /// </summary>
    internal sealed class Browser
    {
        private readonly CookieContainer cookies = new CookieContainer();
        /// <summary>
        /// Holds the URI of the last non-redirect response. Post sends to it, so a Get must come
        /// first.
        /// </summary>
        private Uri address;

        public string Page { get; private set; }

        public string Get(string url)
        {
            return Send(new Uri(url), null);
        }

        public string Post(params string[] fields)
        {
            var form = new Dictionary<string, string>();
            // Only double-quoted attributes preceded by a space are read, and their values are
            // HTML-decoded. Submit buttons and checkboxes are left out, so only those passed in
            // fields count as pressed or checked.
            foreach (Match input in Regex.Matches(Page, "<input[^>]*>"))
            {
                string type = Attribute(input.Value, "type"), name = Attribute(input.Value, "name");
                if (name != null && type != "submit" && type != "checkbox")
                {
                    form[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? "");
                }
            }
            // Fields come as name, value pairs: Post("a", "1", "b", "2") sets a to 1 and b to 2,
            // replacing any value read from the page.
            for (int i = 0; i < fields.Length; i += 2)
            {
                form[fields[i]] = fields[i + 1];
            }
            return Send(address, string.Join("&", form.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value))));
        }

        private static string Attribute(string tag, string name)
        {
            Match match = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
            return match.Success ? match.Groups[1].Value : null;
        }

        private string Send(Uri url, string body)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            request.UserAgent = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (var writer = new StreamWriter(request.GetRequestStream()))
                {
                    writer.Write(body);
                }
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                // A 3xx status such as 302 (302 / 100 = 3) is followed with a GET to Location,
                // resolved against the requested URL. Error statuses throw WebException from
                // GetResponse instead.
                if ((int)response.StatusCode / 100 == 3)
                {
                    return Send(new Uri(url, response.Headers["Location"]), null);
                }
                address = response.ResponseUri;
                return Page = reader.ReadToEnd();
            }
        }
    }
}
