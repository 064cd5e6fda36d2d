using System.Windows.Input;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UITesting;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.VisualStudio.TestTools.UITest.Extension;
using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;

namespace testy
{
    /// <summary>
    /// Summary description for CodedUITest1
    /// </summary>
    [CodedUITest]
    public class CodedUITest1
    {
       
        [TestMethod]
        public void CodedUITestMethod1()
        {
            // To generate code for this test, select "Generate Code for Coded UI Test" from the shortcut menu and select one of the menu items.
            this.UIMap.WyszukiwarkaWpUI();
            // The assertion depends on the previous call having left the browser on the search
            // results page. Run the two calls in this order.
            this.UIMap.WyszukiwarkaWPAssert();
        }

        /// <summary>
        /// MSTest assigns this property before each test runs.
        /// </summary>
        public TestContext TestContext
        {
            get
            {
                return testContextInstance;
            }
            set
            {
                testContextInstance = value;
            }
        }
        private TestContext testContextInstance;

        public UIMap UIMap
        {
            get
            {
                // The map is created lazily on first use, and one instance is reused for the rest
                // of the test.
                if ((this.map == null))
                {
                    this.map = new UIMap();
                }
                return this.map;
            }
        }

        private UIMap map;
    }
}
