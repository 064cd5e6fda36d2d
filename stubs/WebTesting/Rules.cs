// Stand-in for the web test engine's rules; each fails the request only where it is Required.
using System;
using System.Linq;
using HtmlAgilityPack;

namespace Microsoft.VisualStudio.TestTools.WebTesting.Rules
{
    public abstract class Rule
    {
        protected Rule()
        {
            Required = true;
        }

        // A rule that is not Required never fails its request.
        public bool Required { get; set; }
    }

    // Puts the hidden fields of the answer's HTML into the context as "ContextParameterName.field".
    public class ExtractHiddenFields : Rule
    {
        public bool HtmlDecode { get; set; }
        public string ContextParameterName { get; set; }

        public void Extract(object sender, ExtractionEventArgs e)
        {
            HtmlDocument document = new HtmlDocument();
            document.LoadHtml(e.Response.BodyString);
            HtmlNode[] fields = document.DocumentNode.Descendants("input")
                .Where(n => n.GetAttributeValue("type", "").ToLowerInvariant() == "hidden" && n.GetAttributeValue("name", "") != "").ToArray();
            foreach (HtmlNode field in fields)
            {
                string value = field.GetAttributeValue("value", "");
                e.WebTest.Context[ContextParameterName + "." + field.GetAttributeValue("name", "")] = HtmlDecode ? HtmlEntity.DeEntitize(value) : value;
            }
            if (fields.Length == 0 && Required)
            {
                e.Success = false;
                e.Message = "no hidden fields to extract";
            }
        }
    }

    public class ValidateResponseUrl : Rule
    {
        public string ResponseUrl { get; set; }

        public void Validate(object sender, ValidationEventArgs e)
        {
            if (e.Response.ResponseUri != new Uri(ResponseUrl) && Required)
            {
                e.IsValid = false;
                e.Message = "the answer's address is " + e.Response.ResponseUri + ", not " + ResponseUrl;
            }
        }
    }

    public class ValidationRuleResponseTimeGoal : Rule
    {
        // Seconds.
        public double MaxResponseTime { get; set; }
        public double Tolerance { get; set; }

        public void Validate(object sender, ValidationEventArgs e)
        {
            if (e.Response.Time.TotalSeconds > MaxResponseTime + Tolerance && Required)
            {
                e.IsValid = false;
                e.Message = "the answer took " + e.Response.Time.TotalSeconds + " s, more than " + (MaxResponseTime + Tolerance) + " s";
            }
        }
    }
}
