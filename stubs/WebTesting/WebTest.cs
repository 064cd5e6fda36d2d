// Stand-in for Visual Studio's web test engine: the types that a recorded web test builds its
// requests and rules from. Runner.cs sends them.
using System;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.VisualStudio.TestTools.WebTesting
{
    public abstract class WebTest
    {
        public WebTest()
        {
            Context = new Dictionary<string, object>();
        }

        public bool PreAuthenticate { get; set; }

        // The values that extraction rules find.
        public Dictionary<string, object> Context { get; private set; }

        public abstract IEnumerator<WebTestRequest> GetRequestEnumerator();
    }

    public class WebTestRequest
    {
        public WebTestRequest(string url)
        {
            Url = url;
            Timeout = 300;
            Headers = new List<WebTestRequestHeader>();
            Headers.Add(new WebTestRequestHeader("User-Agent", "WebTesting stand-in runner"));
            Headers.Add(new WebTestRequestHeader("Accept", "*/*"));
            DependentRequests = new List<WebTestRequest>();
        }

        public string Url { get; private set; }
        // Seconds of a user's pause: kept, and not waited for in a single run.
        public int ThinkTime { get; set; }
        // Seconds to wait for the answer.
        public int Timeout { get; set; }
        // The body's encoding; null takes the answer's own.
        public Encoding Encoding { get; set; }
        public List<WebTestRequestHeader> Headers { get; private set; }
        public bool ValidateResponseUrl { get; set; }
        public List<WebTestRequest> DependentRequests { get; private set; }

        public event EventHandler<ExtractionEventArgs> ExtractValues;
        public event EventHandler<ValidationEventArgs> ValidateResponse;

        // Raises the rules of this request on its answer and returns why one failed, or null.
        internal string RaiseRules(WebTest test, WebTestResponse response)
        {
            ExtractionEventArgs extraction = new ExtractionEventArgs { WebTest = test, Response = response, Success = true };
            if (ExtractValues != null)
            {
                ExtractValues(this, extraction);
            }
            ValidationEventArgs validation = new ValidationEventArgs { WebTest = test, Response = response, IsValid = true };
            if (ValidateResponse != null)
            {
                ValidateResponse(this, validation);
            }
            return !extraction.Success ? extraction.Message : !validation.IsValid ? validation.Message : null;
        }
    }

    public class WebTestRequestHeader
    {
        public WebTestRequestHeader(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class WebTestResponse
    {
        public int StatusCode { get; set; }
        public Uri ResponseUri { get; set; }
        public string BodyString { get; set; }
        public TimeSpan Time { get; set; }
    }

    public class ExtractionEventArgs : EventArgs
    {
        public WebTest WebTest { get; set; }
        public WebTestResponse Response { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class ValidationEventArgs : EventArgs
    {
        public WebTest WebTest { get; set; }
        public WebTestResponse Response { get; set; }
        public bool IsValid { get; set; }
        public string Message { get; set; }
    }
}
