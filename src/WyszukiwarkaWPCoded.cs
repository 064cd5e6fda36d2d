/*
 * Builds a scripted web test of two page loads: a home page and a search results page for a fixed
 * query. Each page carries the images, scripts and other resources it pulls in as dependent
 * requests. The test engine drives GetRequestEnumerator and takes one top-level request at a time.
 * Only the home page carries an extraction rule and the two validation rules. Every request gets a
 * 300-second timeout and the same language and encoding headers, and every request except the
 * first sends a Referer pointing at its page or that page's host.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Microsoft.VisualStudio.TestTools.WebTesting;
using Microsoft.VisualStudio.TestTools.WebTesting.Rules;

namespace testy
{
    /// <summary>
    /// Subclasses WebTest, whose engine creates an instance and walks the requests it yields; no
    /// state is kept in fields, so every call of GetRequestEnumerator rebuilds all requests.
    /// </summary>
    public class WyszukiwarkaWPCoded : WebTest
    {
        /// <summary>
        /// The constructor only sets options; the requests are built when the engine starts
        /// enumerating.
        /// </summary>
        public WyszukiwarkaWPCoded()
        {
            // PreAuthenticate makes the engine send authentication with each request up front
            // rather than waiting for a challenge.
            this.PreAuthenticate = true;
        }
        /// <summary>
        /// Runs as an iterator: code after a yield runs only when the engine asks for the next
        /// request. So the whole request graph is built before the first page is handed out, and
        /// each group of clean-up lines runs only when the engine moves on.
        /// </summary>
        public override IEnumerator<WebTestRequest> GetRequestEnumerator()
        {
            // Initialize validation rule that only applies to specific requests
            ValidateResponseUrl validationRule1 = new ValidateResponseUrl();
            // Compares the final response URL with the home page address, so a redirect elsewhere
            // is reported as a failure of request1.
            validationRule1.ResponseUrl = "http://www.wp.pl/";
            validationRule1.Required = true;

            // Initialize validation rule that only applies to specific requests
            ValidationRuleResponseTimeGoal validationRule2 = new ValidationRuleResponseTimeGoal();
            // This rule is attached only to request1 further down, so the search page and all
            // dependents have no response-time goal; 10 and 1.5 are the goal and its allowed
            // tolerance.
            validationRule2.MaxResponseTime = 10D;
            validationRule2.Tolerance = 1.5D;

            // request1, the home page, and request10, the search page, are the top-level requests.
            // Every other request hangs below one of them as a dependent.
            WebTestRequest request1 = new WebTestRequest("http://www.wp.pl/");
            // Collects hidden form fields from the home page response into the test context under
            // the name "1". With Required off, a page without hidden fields does not fail, and
            // HtmlDecode decodes entities in the extracted values.
            ExtractHiddenFields extractionRule1 = new ExtractHiddenFields();
            extractionRule1.Required = false;
            extractionRule1.HtmlDecode = true;
            extractionRule1.ContextParameterName = "1";
            // Subscribing Extract to ExtractValues makes the engine run the rule once request1's
            // response has arrived.
            request1.ExtractValues += new EventHandler<ExtractionEventArgs>(extractionRule1.Extract);
            // Seven seconds of think time is the pause the engine adds after the home page before
            // moving on to the search request.
            request1.ThinkTime = 7;
            // Timeout is in seconds; every request in this test uses 300.
            request1.Timeout = 300;
            request1.Encoding = null;
            // Clearing first means request1 sends only the headers added below; it is the only
            // request that sets User-Agent and Accept itself.
            request1.Headers.Clear();
            request1.Headers.Add(new WebTestRequestHeader("User-Agent", "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; .NET CLR 1.1.4322; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; .NET4.0C)"));
            request1.Headers.Add(new WebTestRequestHeader("Accept", "application/x-ms-application, image/jpeg, application/xaml+xml, image/gif, image/pjpeg, application/x-ms-xbap, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, application/x-shockwave-flash, */*"));
            request1.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            // Advertising gzip and deflate lets the server compress responses. Every request
            // repeats this pattern of language and encoding headers, plus a Referer for all but
            // request1.
            request1.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request1.ValidateResponseUrl = true;
            // Both rules hook the ValidateResponse event, which the engine raises after the
            // response; handlers run in subscription order, so the URL rule runs first.
            request1.ValidateResponse += new EventHandler<ValidationEventArgs>(validationRule1.Validate);
            request1.ValidateResponse += new EventHandler<ValidationEventArgs>(validationRule2.Validate);
            // request2 through request9 share one pattern: URL, one second of think time, the
            // shared timeout and headers with the home page as Referer, then attachment to
            // request1.
            WebTestRequest request2 = new WebTestRequest("http://www.wp.pl/trash-wp-gemius-googletag.js");
            request2.ThinkTime = 1;
            request2.Timeout = 300;
            request2.Headers.Add(new WebTestRequestHeader("Referer", "http://www.wp.pl/"));
            request2.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request2.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request2.ValidateResponseUrl = true;
            // Requests added to DependentRequests are fetched by the engine as part of the home
            // page rather than as separate pages, so their times count toward that page.
            request1.DependentRequests.Add(request2);
            WebTestRequest request3 = new WebTestRequest("http://www.wp.pl/img/2011/graphics/bullet_news.gif");
            request3.ThinkTime = 1;
            request3.Timeout = 300;
            request3.Headers.Add(new WebTestRequestHeader("Referer", "http://www.wp.pl/"));
            request3.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request3.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request3.ValidateResponseUrl = true;
            request1.DependentRequests.Add(request3);
            WebTestRequest request4 = new WebTestRequest("http://www.wp.pl/trash-ticaid.js");
            request4.ThinkTime = 1;
            request4.Timeout = 300;
            request4.Headers.Add(new WebTestRequestHeader("Referer", "http://www.wp.pl/"));
            request4.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request4.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request4.ValidateResponseUrl = true;
            request1.DependentRequests.Add(request4);
            WebTestRequest request5 = new WebTestRequest("http://www.wp.pl/img/2011/graphics/logo_20_red.gif");
            request5.ThinkTime = 1;
            request5.Timeout = 300;
            request5.Headers.Add(new WebTestRequestHeader("Referer", "http://www.wp.pl/"));
            request5.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request5.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request5.ValidateResponseUrl = true;
            request1.DependentRequests.Add(request5);
            WebTestRequest request6 = new WebTestRequest("http://www.wp.pl/img/2011/graphics/pl_button.jpg");
            request6.ThinkTime = 1;
            request6.Timeout = 300;
            request6.Headers.Add(new WebTestRequestHeader("Referer", "http://www.wp.pl/"));
            request6.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request6.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request6.ValidateResponseUrl = true;
            request1.DependentRequests.Add(request6);
            // Even this HTML document is attached as a dependent, so it loads along with the home
            // page instead of counting as a page of its own.
            WebTestRequest request7 = new WebTestRequest("http://www.wp.pl/wszystko.html");
            request7.ThinkTime = 1;
            request7.Timeout = 300;
            request7.Headers.Add(new WebTestRequestHeader("Referer", "http://www.wp.pl/"));
            request7.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request7.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request7.ValidateResponseUrl = true;
            request1.DependentRequests.Add(request7);
            WebTestRequest request8 = new WebTestRequest("http://www.wp.pl/trash-all.html");
            request8.ThinkTime = 1;
            request8.Timeout = 300;
            request8.Headers.Add(new WebTestRequestHeader("Referer", "http://www.wp.pl/"));
            request8.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request8.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request8.ValidateResponseUrl = true;
            request1.DependentRequests.Add(request8);
            WebTestRequest request9 = new WebTestRequest("http://www.wp.pl/img/2011/graphics/bullet_wszystko.gif");
            request9.ThinkTime = 1;
            request9.Timeout = 300;
            request9.Headers.Add(new WebTestRequestHeader("Referer", "http://www.wp.pl/"));
            request9.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request9.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request9.ValidateResponseUrl = true;
            request1.DependentRequests.Add(request9);
            // The search request is the second top-level page. Its query is fixed in the URL, so
            // no value from the home page, including the extracted hidden fields, feeds into it.
            WebTestRequest request10 = new WebTestRequest("http://szukaj.wp.pl/szukaj.html?szukaj=msdn");
            // Six seconds of think time follow the search page. request10 has no extraction or
            // validation handlers, so neither the URL rule nor the response-time goal applies to
            // it.
            request10.ThinkTime = 6;
            request10.Timeout = 300;
            request10.Headers.Add(new WebTestRequestHeader("Referer", "http://www.wp.pl/"));
            request10.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request10.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request10.ValidateResponseUrl = true;
            // request11 through request22 hang under the search page and are fetched with it;
            // their think times range from 1 to 3 seconds.
            WebTestRequest request11 = new WebTestRequest("http://ax.wsj.wp.pl/ax.lib.js");
            request11.ThinkTime = 3;
            request11.Timeout = 300;
            // Requests 11 to 15 send the bare search host as Referer, while 16 to 22 send the full
            // search URL.
            request11.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl"));
            request11.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request11.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request11.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request11);
            WebTestRequest request12 = new WebTestRequest("http://www.google-analytics.com/ga.js");
            request12.ThinkTime = 1;
            request12.Timeout = 300;
            request12.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl"));
            request12.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request12.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request12.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request12);
            WebTestRequest request13 = new WebTestRequest("http://dt.wsj.wp.pl/dt.lib.js");
            request13.ThinkTime = 1;
            request13.Timeout = 300;
            request13.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl"));
            request13.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request13.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request13.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request13);
            WebTestRequest request14 = new WebTestRequest("http://plusbox.wp.pl/css/plusboxSearch.css");
            request14.ThinkTime = 1;
            request14.Timeout = 300;
            request14.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl"));
            request14.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request14.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request14.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request14);
            // Query strings like this one are sent exactly as written; nothing in the test varies
            // them between runs.
            WebTestRequest request15 = new WebTestRequest("http://ad.wsj.wp.pl/ad.lib.js?c=neiu&r=759");
            request15.ThinkTime = 1;
            request15.Timeout = 300;
            request15.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl"));
            request15.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request15.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request15.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request15);
            WebTestRequest request16 = new WebTestRequest("http://top.wsj.wp.pl/top.lib.js");
            request16.ThinkTime = 2;
            request16.Timeout = 300;
            request16.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl/szukaj.html?szukaj=msdn"));
            request16.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request16.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request16.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request16);
            WebTestRequest request17 = new WebTestRequest("http://plusbox.wp.pl/images/loaderBig.gif");
            request17.ThinkTime = 1;
            request17.Timeout = 300;
            request17.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl/szukaj.html?szukaj=msdn"));
            request17.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request17.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request17.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request17);
            // The single braces and brackets in this URL are not replaced by context parameters,
            // which the engine binds only in double-brace form.
            WebTestRequest request18 = new WebTestRequest("http://ad.doubleclick.net/adj/expansion/wir_szw_wppl/szukaj//baner_plum;skin_transparency=0x0;iframe=true;qw=0;al=0;osscore=0;normalizedport=0;tile=7;ord=789;ordnum=[ord];dt={Timestamp}");
            request18.ThinkTime = 1;
            request18.Timeout = 300;
            request18.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl/szukaj.html?szukaj=msdn"));
            request18.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request18.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request18.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request18);
            WebTestRequest request19 = new WebTestRequest("http://dt.wsj.wp.pl/dt.lib.php");
            request19.ThinkTime = 1;
            request19.Timeout = 300;
            request19.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl/szukaj.html?szukaj=msdn"));
            request19.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request19.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request19.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request19);
            WebTestRequest request20 = new WebTestRequest("http://ad.wsj.wp.pl/ad.lib.php?t=wyszukiwarka/szukaj&c=neiu&r=7956");
            request20.ThinkTime = 1;
            request20.Timeout = 300;
            request20.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl/szukaj.html?szukaj=msdn"));
            request20.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request20.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request20.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request20);
            WebTestRequest request21 = new WebTestRequest("http://img.wsj.wp.pl/img/logo-sm.png?v=2");
            request21.ThinkTime = 1;
            request21.Timeout = 300;
            request21.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl/szukaj.html?szukaj=msdn"));
            request21.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request21.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request21.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request21);
            WebTestRequest request22 = new WebTestRequest("http://plusbox.wp.pl/js/plusboxSearch.js");
            request22.ThinkTime = 2;
            request22.Timeout = 300;
            request22.Headers.Add(new WebTestRequestHeader("Referer", "http://szukaj.wp.pl/szukaj.html?szukaj=msdn"));
            request22.Headers.Add(new WebTestRequestHeader("Accept-Language", "pl-PL"));
            request22.Headers.Add(new WebTestRequestHeader("Accept-Encoding", "gzip, deflate"));
            request22.ValidateResponseUrl = true;
            request10.DependentRequests.Add(request22);
            // Each page is yielded on its own, so that the engine fetches its dependents and
            // measures it as a page. The lines after each yield drop the references once it is sent.
            yield return request1;
            // The iterator keeps its locals alive between steps, so without these assignments the
            // finished home page requests would stay reachable until the test ends.
            request1 = null;
            request2 = null;
            request3 = null;
            request4 = null;
            request5 = null;
            request6 = null;
            request7 = null;
            request8 = null;
            request9 = null;
            // Handed out only on the engine's second step, after the home page and its dependents
            // have been handled.
            yield return request10;
            request10 = null;
            request11 = null;
            request12 = null;
            request13 = null;
            request14 = null;
            request15 = null;
            request16 = null;
            request17 = null;
            request18 = null;
            request19 = null;
            request20 = null;
            request21 = null;
            // After this line the iterator ends, which tells the engine the test has no more
            // requests.
            request22 = null;
        }
    }
}
