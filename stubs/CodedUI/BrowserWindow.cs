// Stand-in for Coded UI's browser window: the one browser, holding the page that it fetched last.
using System;
using System.IO;
using System.Net;
using System.Text;
using HtmlAgilityPack;

namespace Microsoft.VisualStudio.TestTools.UITesting
{
    public class BrowserWindow : UITestControl
    {
        static BrowserWindow()
        {
            // By default HtmlAgilityPack leaves a form's fields outside the form element.
            HtmlNode.ElementsFlags.Remove("form");
        }

        public BrowserWindow() : base(null)
        {
        }

        internal static HtmlNode Page { get; private set; }
        internal static Uri Url { get; private set; }

        internal static string Title
        {
            get
            {
                HtmlNode title = Page.SelectSingleNode("//title");
                return title == null ? "" : HtmlEntity.DeEntitize(title.InnerText).Trim();
            }
        }

        public static BrowserWindow Launch(Uri url)
        {
            BrowserWindow window = new BrowserWindow();
            window.NavigateToUrl(url);
            return window;
        }

        // HttpWebRequest takes its proxy from the environment (http_proxy under Mono).
        public void NavigateToUrl(Uri url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                HtmlDocument document = new HtmlDocument();
                document.LoadHtml(reader.ReadToEnd());
                Page = document.DocumentNode;
                Url = response.ResponseUri;
            }
        }
    }
}
