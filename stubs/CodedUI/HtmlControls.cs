// Stand-in for Coded UI's HTML controls, each found among the page's elements of its kind.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using HtmlAgilityPack;

namespace Microsoft.VisualStudio.TestTools.UITesting.HtmlControls
{
    public class HtmlControl : UITestControl
    {
        public new abstract class PropertyNames : UITestControl.PropertyNames
        {
            public const string Id = "Id";
            public const string InnerText = "InnerText";
            public const string Title = "Title";
            public const string Class = "Class";
            public const string ControlDefinition = "ControlDefinition";
            public const string TagInstance = "TagInstance";
            public const string Type = "Type";
            public const string LabeledBy = "LabeledBy";
        }

        private string[] tags;

        public HtmlControl(UITestControl searchLimitContainer, params string[] tags) : base(searchLimitContainer)
        {
            this.tags = tags;
        }

        public string InnerText
        {
            get { return GetProperty(Find(), PropertyNames.InnerText); }
        }

        public string TagName
        {
            get { return Find().Name.ToUpperInvariant(); }
        }

        protected override IEnumerable<HtmlNode> Candidates(HtmlNode scope)
        {
            return scope.Descendants().Where(n => tags.Contains(n.Name));
        }

        protected override string GetProperty(HtmlNode node, string name)
        {
            switch (name)
            {
                case PropertyNames.Id: return node.GetAttributeValue("id", null);
                case PropertyNames.Name: return node.GetAttributeValue("name", null);
                case PropertyNames.Title: return node.GetAttributeValue("title", null);
                case PropertyNames.Class: return node.GetAttributeValue("class", null);
                case PropertyNames.InnerText: return HtmlEntity.DeEntitize(node.InnerText).Trim();
                case PropertyNames.ControlDefinition:
                    return string.Join(" ", node.Attributes.Select(a => a.Name + "=" + a.Value));
                case PropertyNames.TagInstance:
                    return (node.OwnerDocument.DocumentNode.Descendants(node.Name).ToList().IndexOf(node) + 1).ToString();
                case PropertyNames.Type: return node.Name == "textarea" ? "MULTILINE" : "SINGLELINE";
                case PropertyNames.LabeledBy:
                    HtmlNode label = node.OwnerDocument.DocumentNode.Descendants("label")
                        .FirstOrDefault(l => l.GetAttributeValue("for", null) == node.Id);
                    return label == null ? null : HtmlEntity.DeEntitize(label.InnerText).Trim();
            }
            return null;
        }
    }

    public class HtmlDiv : HtmlControl
    {
        public HtmlDiv(UITestControl searchLimitContainer) : base(searchLimitContainer, "div")
        {
        }
    }

    public class HtmlSpan : HtmlControl
    {
        public HtmlSpan(UITestControl searchLimitContainer) : base(searchLimitContainer, "span")
        {
        }
    }

    public class HtmlEdit : HtmlControl
    {
        public HtmlEdit(UITestControl searchLimitContainer) : base(searchLimitContainer, "input", "textarea")
        {
        }

        /// <summary>
        /// Setting Text here only rewrites a node of the parsed page: the value attribute, or a
        /// textarea's content. No browser sees the change, unlike Coded UI, which types the text
        /// into the live page.
        /// </summary>
        public string Text
        {
            set
            {
                HtmlNode field = Find();
                if (field.Name == "textarea")
                {
                    field.InnerHtml = WebUtility.HtmlEncode(value);
                }
                else
                {
                    field.SetAttributeValue("value", WebUtility.HtmlEncode(value));
                }
            }
        }

        // Text inputs only: an input with no type is a text input too.
        protected override IEnumerable<HtmlNode> Candidates(HtmlNode scope)
        {
            return base.Candidates(scope).Where(n => n.Name == "textarea" || n.GetAttributeValue("type", "text") == "text");
        }
    }

    public class HtmlDocument : HtmlControl
    {
        public new abstract class PropertyNames : HtmlControl.PropertyNames
        {
            public const string RedirectingPage = "RedirectingPage";
            public const string FrameDocument = "FrameDocument";
            public const string AbsolutePath = "AbsolutePath";
            public const string PageUrl = "PageUrl";
        }

        public HtmlDocument(UITestControl searchLimitContainer) : base(searchLimitContainer)
        {
        }

        // The browser's current page.
        protected override IEnumerable<HtmlNode> Candidates(HtmlNode scope)
        {
            return new[] { BrowserWindow.Page };
        }

        protected override string GetProperty(HtmlNode node, string name)
        {
            switch (name)
            {
                case PropertyNames.Title: return BrowserWindow.Title;
                // RedirectingPage and FrameDocument are fixed at "False" in this stub, unlike
                // Coded UI, which reads them from the browser's document.
                case PropertyNames.RedirectingPage: return "False";
                case PropertyNames.FrameDocument: return "False";
                case PropertyNames.AbsolutePath: return BrowserWindow.Url.AbsolutePath;
                case PropertyNames.PageUrl: return BrowserWindow.Url.ToString();
            }
            return null;
        }
    }
}
