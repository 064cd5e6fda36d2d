/*
 * Checks that WyszukiwarkaWPCoded yields exactly two top-level requests: the portal, then the msdn
 * search page. CollectionAssert.AreEqual fails on any extra, missing or reordered address.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TestTools.WebTesting;

namespace testy
{
    [TestClass]
    public class WyszukiwarkaWPTest
    {
        [TestMethod]
        public void StronaWyszukiwaniaJestOsobnaStrona()
        {
            // Only a yielded request is a page whose dependents the engine fetches.
            List<string> strony = new List<string>();
            IEnumerator<WebTestRequest> requests = new WyszukiwarkaWPCoded().GetRequestEnumerator();
            while (requests.MoveNext())
            {
                strony.Add(requests.Current.Url);
            }

            CollectionAssert.AreEqual(new[] { "http://www.wp.pl/", "http://szukaj.wp.pl/szukaj.html?szukaj=msdn" }, strony);
        }
    }
}
