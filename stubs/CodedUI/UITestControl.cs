// Stand-in for Visual Studio's Coded UI framework: controls are found each time they are used, in
// the page that BrowserWindow fetched over HTTP and parsed with HtmlAgilityPack.
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using Microsoft.VisualStudio.TestTools.UITest.Extension;

namespace Microsoft.VisualStudio.TestTools.UITesting
{
    public class UITestControl
    {
        public abstract class PropertyNames
        {
            public const string Name = "Name";
            public const string ClassName = "ClassName";
        }

        public UITestControl(UITestControl searchLimitContainer)
        {
            Container = searchLimitContainer;
            SearchProperties = new PropertyExpressionCollection();
            FilterProperties = new PropertyExpressionCollection();
            WindowTitles = new List<string>();
        }

        internal UITestControl Container { get; private set; }
        public PropertyExpressionCollection SearchProperties { get; private set; }
        public PropertyExpressionCollection FilterProperties { get; private set; }
        public List<string> WindowTitles { get; private set; }

        public void CopyFrom(UITestControl control)
        {
            Container = control.Container;
            SearchProperties = control.SearchProperties;
            FilterProperties = control.FilterProperties;
            WindowTitles = control.WindowTitles;
        }

        // The elements of this control's kind below the given node.
        protected virtual IEnumerable<HtmlNode> Candidates(HtmlNode scope)
        {
            // A plain UITestControl has no candidates in this stub, so Find on it always throws
            // UITestControlNotFoundException, unlike Coded UI, which can find a plain
            // UITestControl by its search properties.
            return Enumerable.Empty<HtmlNode>();
        }

        protected virtual string GetProperty(HtmlNode node, string name)
        {
            return null;
        }

        // Looks the control up in the current page: the search properties must all match, then the
        // filter properties narrow what is left, each only where it leaves something.
        internal HtmlNode Find()
        {
            HtmlNode page = BrowserWindow.Page;
            List<HtmlNode> found = new List<HtmlNode>();
            if (page != null && (WindowTitles.Count == 0 || WindowTitles.Contains(BrowserWindow.Title)))
            {
                HtmlNode scope = Container == null || Container is BrowserWindow ? page : Container.Find();
                found = Candidates(scope).Where(n => SearchProperties.All(p => p.Value == null || p.Value == GetProperty(n, p.Key))).ToList();
            }
            foreach (KeyValuePair<string, string> filter in FilterProperties.Where(p => p.Value != null))
            {
                List<HtmlNode> narrowed = found.Where(n => filter.Value == GetProperty(n, filter.Key)).ToList();
                if (found.Count > 1 && narrowed.Count > 0)
                {
                    found = narrowed;
                }
            }
            if (found.Count == 0)
            {
                throw new UITestControlNotFoundException("No control matches " + GetType().Name + " {"
                    + string.Join(", ", SearchProperties.Select(p => p.Key + "=" + p.Value)) + "}");
            }
            return found[0];
        }
    }

    public class PropertyExpressionCollection : List<KeyValuePair<string, string>>
    {
        public string this[string name]
        {
            get { return this.Where(p => p.Key == name).Select(p => p.Value).FirstOrDefault(); }
            set
            {
                RemoveAll(p => p.Key == name);
                Add(new KeyValuePair<string, string>(name, value));
            }
        }
    }
}
