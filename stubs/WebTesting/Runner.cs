// Stand-in for the web test engine's runner: runs every WebTest of the test assembly that it is
// given, a line a request, and ends with "N passed, N failed"; exit code 1 when any failed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;

namespace Microsoft.VisualStudio.TestTools.WebTesting
{
    public static class Runner
    {
        public static int Main(string[] args)
        {
            int passed = 0, failed = 0;
            foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes().Where(t => typeof(WebTest).IsAssignableFrom(t) && !t.IsAbstract))
            {
                Console.WriteLine(type.FullName);
                WebTest test = (WebTest)Activator.CreateInstance(type);
                bool ok = true;
                IEnumerator<WebTestRequest> requests = test.GetRequestEnumerator();
                while (requests.MoveNext())
                {
                    ok &= Send(test, requests.Current, "  ");
                }
                foreach (KeyValuePair<string, object> value in test.Context)
                {
                    Console.WriteLine("  context {0} = {1}", value.Key, value.Value);
                }
                Console.WriteLine("{0} {1}", ok ? "Passed" : "Failed", type.FullName);
                if (ok)
                {
                    passed++;
                }
                else
                {
                    failed++;
                }
            }
            Console.WriteLine("{0} passed, {1} failed", passed, failed);
            return failed == 0 ? 0 : 1;
        }

        // Sends the request, then its dependents depth first; false when it or one of them failed.
        // HttpWebRequest takes its proxy from the environment (http_proxy under Mono).
        static bool Send(WebTest test, WebTestRequest request, string indent)
        {
            Stopwatch watch = Stopwatch.StartNew();
            string status = "---";
            string failure;
            try
            {
                // No cookie container is set, so cookies are not carried between requests, unlike
                // the Visual Studio engine, which keeps them for the whole test.
                HttpWebRequest web = (HttpWebRequest)WebRequest.Create(request.Url);
                web.Timeout = web.ReadWriteTimeout = request.Timeout * 1000;
                web.PreAuthenticate = test.PreAuthenticate;
                web.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                foreach (WebTestRequestHeader header in request.Headers)
                {
                    switch (header.Name)
                    {
                        case "User-Agent": web.UserAgent = header.Value; break;
                        case "Accept": web.Accept = header.Value; break;
                        case "Referer": web.Referer = header.Value; break;
                        default: web.Headers[header.Name] = header.Value; break;
                    }
                }
                HttpWebResponse answer;
                try
                {
                    answer = (HttpWebResponse)web.GetResponse();
                }
                catch (WebException e)
                {
                    if (e.Response == null)
                    {
                        throw;
                    }
                    answer = (HttpWebResponse)e.Response;
                }
                using (answer)
                {
                    Encoding encoding = request.Encoding;
                    if (encoding == null)
                    {
                        try
                        {
                            encoding = Encoding.GetEncoding(answer.CharacterSet);
                        }
                        catch (ArgumentException)
                        {
                            encoding = Encoding.UTF8;
                        }
                    }
                    WebTestResponse response = new WebTestResponse { StatusCode = (int)answer.StatusCode, ResponseUri = answer.ResponseUri };
                    response.BodyString = new StreamReader(answer.GetResponseStream(), encoding).ReadToEnd();
                    response.Time = watch.Elapsed;
                    status = response.StatusCode.ToString();
                    if (response.StatusCode >= 400)
                    {
                        failure = "status " + status;
                    }
                    else if (request.ValidateResponseUrl && response.ResponseUri != web.RequestUri)
                    {
                        failure = "the answer came from " + response.ResponseUri;
                    }
                    else
                    {
                        failure = request.RaiseRules(test, response);
                    }
                }
            }
            catch (WebException e)
            {
                // No answer: a timeout, or no server.
                failure = e.Message;
            }
            Console.WriteLine("{0}{1} {2,5} ms {3}{4}", indent, status, watch.ElapsedMilliseconds, request.Url, failure == null ? "" : "  FAILED: " + failure);
            bool passed = failure == null;
            foreach (WebTestRequest dependent in request.DependentRequests)
            {
                passed &= Send(test, dependent, indent + "  ");
            }
            return passed;
        }
    }
}
