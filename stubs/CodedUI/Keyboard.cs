// Stand-in for Coded UI's keyboard: "{Enter}" in a field submits its form, other text is typed in.
using System;
using System.Linq;
using System.Net;
using System.Windows.Input;
using HtmlAgilityPack;

namespace Microsoft.VisualStudio.TestTools.UITesting
{
    public static class Keyboard
    {
        public static void SendKeys(UITestControl control, string text, ModifierKeys modifierKeys)
        {
            HtmlNode field = control.Find();
            if (text != "{Enter}")
            {
                field.SetAttributeValue("value", field.GetAttributeValue("value", "") + WebUtility.HtmlEncode(text));
                return;
            }
            // A GET to the form's action with every named field of the form, hidden ones too.
            HtmlNode form = field.Ancestors("form").First();
            string query = string.Join("&", form.Descendants().Where(n => (n.Name == "input" || n.Name == "textarea") && n.GetAttributeValue("name", "") != "")
                .Select(n => Uri.EscapeDataString(n.GetAttributeValue("name", "")) + "="
                    + Uri.EscapeDataString(WebUtility.HtmlDecode(n.Name == "textarea" ? n.InnerHtml : n.GetAttributeValue("value", "")))));
            Uri action = new Uri(BrowserWindow.Url, form.GetAttributeValue("action", ""));
            new BrowserWindow().NavigateToUrl(new Uri(action.GetLeftPart(UriPartial.Path) + "?" + query));
        }
    }

    public class CodedUITestAttribute : Microsoft.VisualStudio.TestTools.UnitTesting.TestClassAttribute
    {
    }
}

namespace Microsoft.VisualStudio.TestTools.UITest.Extension
{
    public class UITestControlNotFoundException : Exception
    {
        public UITestControlNotFoundException(string message) : base(message)
        {
        }
    }
}
