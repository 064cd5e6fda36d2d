// Stand-in for the servers of the portal www.wp.pl and of the hosts its pages load from (scripts,
// images, analytics, ads). Runs use it as their HTTP proxy: it answers by each request's host and
// path, with the portal page, a search over index.txt, or an empty placeholder.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace wp
{
    class Program
    {
        const string Portal = "<html><head><title>Wirtualna Polska - www.wp.pl - Ciekawsza strona informacji</title></head><body>\n"
            + "<form action=\"http://szukaj.wp.pl/szukaj.html\" method=\"get\">\n"
            + "<input type=\"hidden\" name=\"ticaid\" value=\"1dcef\">\n"
            + "<input id=\"szukaj1\" name=\"szukaj1\" class=\"sz sz1\" type=\"text\">\n"
            + "</form></body></html>";

        static void Main(string[] args)
        {
            // Each line of index.txt is an entry: title, address and text, split by tabs.
            string[][] index = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "index.txt"))
                .Where(l => l.Length > 0).Select(l => l.Split('\t')).ToArray();
            HttpListener listener = new HttpListener();
            // A proxy is asked for every host, so the prefix takes any host on the port.
            listener.Prefixes.Add("http://*:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("wp stand-in on port " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Uri url = context.Request.Url;
                string page = "";
                if (url.Host == "www.wp.pl" && url.AbsolutePath == "/")
                {
                    page = Portal;
                }
                else if (url.Host == "szukaj.wp.pl" && url.AbsolutePath == "/szukaj.html")
                {
                    page = Search(index, context.Request.QueryString["szukaj"] ?? context.Request.QueryString["szukaj1"] ?? "");
                }
                byte[] body = Encoding.UTF8.GetBytes(page);
                context.Response.ContentType = "text/html; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        static string Search(string[][] index, string query)
        {
            StringBuilder page = new StringBuilder();
            page.Append("<html><head><title>" + WebUtility.HtmlEncode(query) + " - Szukaj - WP.PL</title></head><body>\n");
            int n = 0;
            foreach (string[] entry in index)
            {
                if (entry.Any(field => field.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    n++;
                    page.AppendFormat("<div id=\"oSearchRes-{0}\" class=\"rek\"><a href=\"http://{2}\">{1}</a><br>{3}<br><span class=\"fLi\">{2}</span></div>\n",
                        n, WebUtility.HtmlEncode(entry[0]), WebUtility.HtmlEncode(entry[1]), WebUtility.HtmlEncode(entry[2]));
                }
            }
            if (n == 0)
            {
                page.Append("<p>Brak wyników dla zapytania " + WebUtility.HtmlEncode(query) + ".</p>\n");
            }
            return page.Append("</body></html>").ToString();
        }
    }
}
