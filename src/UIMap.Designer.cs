namespace testy
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Input;
    using Microsoft.VisualStudio.TestTools.UITest.Extension;
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.HtmlControls;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
    using MouseButtons = System.Windows.Forms.MouseButtons;

    [GeneratedCode("Coded UITest Builder", "10.0.30319.1")]
    public class UIMap
    {
        
        /// <summary>
        /// WyszukiwarkaWpUI - Use 'WyszukiwarkaWpUIParams' to pass parameters into this method.
        /// </summary>
        public void WyszukiwarkaWpUI()
        {
            #region Variable Declarations
            BrowserWindow uIGoogleWindowsInterneWindow = this.UIGoogleWindowsInterneWindow;
            HtmlEdit uISzukaj1Edit = this.UIGoogleWindowsInterneWindow.UIWirtualnaPolskawwwwpDocument.UISzukaj1Edit;
            #endregion

            // Navigate to url 'http://www.wp.pl/'
            uIGoogleWindowsInterneWindow.NavigateToUrl(new System.Uri(this.WyszukiwarkaWpUIParams.UIGoogleWindowsInterneWindowUrl));

            // Type 'msdn' in 'Szukaj 1' text box
            uISzukaj1Edit.Text = this.WyszukiwarkaWpUIParams.UISzukaj1EditText;

            // Type '{Enter}' in 'Szukaj 1' text box
            Keyboard.SendKeys(uISzukaj1Edit, this.WyszukiwarkaWpUIParams.UISzukaj1EditSendKeys, ModifierKeys.None);
        }

        /// <summary>
        /// WyszukiwarkaWPAssert - Use 'WyszukiwarkaWPAssertExpectedValues' to pass parameters into this method.
        /// </summary>
        public void WyszukiwarkaWPAssert()
        {
            #region Variable Declarations
            HtmlSpan uIMsdnmicrosoftcomPane = this.UIGoogleWindowsInterneWindow.UIMsdnSzukajWPPLDocument.UIOSearchRes1Pane.UIMsdnmicrosoftcomPane;
            #endregion

            // Verify that the 'InnerText' property of 'msdn.microsoft.com/' span equals 'msdn.microsoft.com/'
            Assert.AreEqual(this.WyszukiwarkaWPAssertExpectedValues.UIMsdnmicrosoftcomPaneInnerText, uIMsdnmicrosoftcomPane.InnerText);

            // Verify that the 'TagName' property of 'msdn.microsoft.com/' span equals 'SPAN'
            Assert.AreEqual(this.WyszukiwarkaWPAssertExpectedValues.UIMsdnmicrosoftcomPaneTagName, uIMsdnmicrosoftcomPane.TagName);
        }
        #region Properties
        public virtual WyszukiwarkaWpUIParams WyszukiwarkaWpUIParams
        {
            get
            {
                if ((this.mWyszukiwarkaWpUIParams == null))
                {
                    this.mWyszukiwarkaWpUIParams = new WyszukiwarkaWpUIParams();
                }
                return this.mWyszukiwarkaWpUIParams;
            }
        }
        
        public virtual WyszukiwarkaWPAssertExpectedValues WyszukiwarkaWPAssertExpectedValues
        {
            get
            {
                if ((this.mWyszukiwarkaWPAssertExpectedValues == null))
                {
                    this.mWyszukiwarkaWPAssertExpectedValues = new WyszukiwarkaWPAssertExpectedValues();
                }
                return this.mWyszukiwarkaWPAssertExpectedValues;
            }
        }
        
        public UIGoogleWindowsInterneWindow UIGoogleWindowsInterneWindow
        {
            get
            {
                if ((this.mUIGoogleWindowsInterneWindow == null))
                {
                    this.mUIGoogleWindowsInterneWindow = new UIGoogleWindowsInterneWindow();
                }
                return this.mUIGoogleWindowsInterneWindow;
            }
        }
        #endregion

        #region Fields
        private WyszukiwarkaWpUIParams mWyszukiwarkaWpUIParams;
        
        private WyszukiwarkaWPAssertExpectedValues mWyszukiwarkaWPAssertExpectedValues;
        
        private UIGoogleWindowsInterneWindow mUIGoogleWindowsInterneWindow;
        #endregion
    }
    
    /// <summary>
    /// Parameters to be passed into 'WyszukiwarkaWpUI'
    /// </summary>
    [GeneratedCode("Coded UITest Builder", "10.0.30319.1")]
    public class WyszukiwarkaWpUIParams
    {
        
        #region Fields
        /// <summary>
        /// Navigate to url 'http://www.wp.pl/'.
        /// </summary>
        public string UIGoogleWindowsInterneWindowUrl = "http://www.wp.pl/";
        
        /// <summary>
        /// Type 'msdn' in 'Szukaj 1' text box
        /// </summary>
        public string UISzukaj1EditText = "msdn";
        
        /// <summary>
        /// Type '{Enter}' in 'Szukaj 1' text box
        /// </summary>
        public string UISzukaj1EditSendKeys = "{Enter}";
        #endregion
    }
    
    /// <summary>
    /// Parameters to be passed into 'WyszukiwarkaWPAssert'
    /// </summary>
    [GeneratedCode("Coded UITest Builder", "10.0.30319.1")]
    public class WyszukiwarkaWPAssertExpectedValues
    {
        
        #region Fields
        /// <summary>
        /// Verify that the 'InnerText' property of 'msdn.microsoft.com/' span equals 'msdn.microsoft.com/'
        /// </summary>
        public string UIMsdnmicrosoftcomPaneInnerText = "msdn.microsoft.com/";
        
        /// <summary>
        /// Verify that the 'TagName' property of 'msdn.microsoft.com/' span equals 'SPAN'
        /// </summary>
        public string UIMsdnmicrosoftcomPaneTagName = "SPAN";
        #endregion
    }
    
    [GeneratedCode("Coded UITest Builder", "10.0.30319.1")]
    public class UIGoogleWindowsInterneWindow : BrowserWindow
    {
        
        public UIGoogleWindowsInterneWindow()
        {
            #region Search Criteria
            this.SearchProperties[BrowserWindow.PropertyNames.Name] = "Google";
            this.SearchProperties[BrowserWindow.PropertyNames.ClassName] = "IEFrame";
            this.WindowTitles.Add("Google");
            this.WindowTitles.Add("Wirtualna Polska - www.wp.pl - Ciekawsza strona informacji");
            this.WindowTitles.Add("msdn - Szukaj - WP.PL");
            #endregion
        }
        
        public void LaunchUrl(System.Uri url)
        {
            this.CopyFrom(BrowserWindow.Launch(url));
        }
        
        #region Properties
        public UIWirtualnaPolskawwwwpDocument UIWirtualnaPolskawwwwpDocument
        {
            get
            {
                if ((this.mUIWirtualnaPolskawwwwpDocument == null))
                {
                    this.mUIWirtualnaPolskawwwwpDocument = new UIWirtualnaPolskawwwwpDocument(this);
                }
                return this.mUIWirtualnaPolskawwwwpDocument;
            }
        }
        
        public UIMsdnSzukajWPPLDocument UIMsdnSzukajWPPLDocument
        {
            get
            {
                if ((this.mUIMsdnSzukajWPPLDocument == null))
                {
                    this.mUIMsdnSzukajWPPLDocument = new UIMsdnSzukajWPPLDocument(this);
                }
                return this.mUIMsdnSzukajWPPLDocument;
            }
        }
        #endregion

        #region Fields
        private UIWirtualnaPolskawwwwpDocument mUIWirtualnaPolskawwwwpDocument;
        
        private UIMsdnSzukajWPPLDocument mUIMsdnSzukajWPPLDocument;
        #endregion
    }

    [GeneratedCode("Coded UITest Builder", "10.0.30319.1")]
    public class UIWirtualnaPolskawwwwpDocument : HtmlDocument
    {

        public UIWirtualnaPolskawwwwpDocument(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[HtmlDocument.PropertyNames.Id] = null;
            this.SearchProperties[HtmlDocument.PropertyNames.RedirectingPage] = "False";
            this.SearchProperties[HtmlDocument.PropertyNames.FrameDocument] = "False";
            this.FilterProperties[HtmlDocument.PropertyNames.Title] = "Wirtualna Polska - www.wp.pl - Ciekawsza strona informacji";
            this.FilterProperties[HtmlDocument.PropertyNames.AbsolutePath] = "/";
            this.FilterProperties[HtmlDocument.PropertyNames.PageUrl] = "http://www.wp.pl/";
            this.WindowTitles.Add("Wirtualna Polska - www.wp.pl - Ciekawsza strona informacji");
            #endregion
        }

        #region Properties
        public HtmlEdit UISzukaj1Edit
        {
            get
            {
                if ((this.mUISzukaj1Edit == null))
                {
                    this.mUISzukaj1Edit = new HtmlEdit(this);
                    #region Search Criteria
                    this.mUISzukaj1Edit.SearchProperties[HtmlEdit.PropertyNames.Id] = "szukaj1";
                    this.mUISzukaj1Edit.SearchProperties[HtmlEdit.PropertyNames.Name] = "szukaj1";
                    this.mUISzukaj1Edit.FilterProperties[HtmlEdit.PropertyNames.LabeledBy] = null;
                    this.mUISzukaj1Edit.FilterProperties[HtmlEdit.PropertyNames.Type] = "SINGLELINE";
                    this.mUISzukaj1Edit.FilterProperties[HtmlEdit.PropertyNames.Title] = null;
                    this.mUISzukaj1Edit.FilterProperties[HtmlEdit.PropertyNames.Class] = "sz sz1";
                    this.mUISzukaj1Edit.FilterProperties[HtmlEdit.PropertyNames.ControlDefinition] = "id=szukaj1 class=\"sz sz1\" type=text name";
                    this.mUISzukaj1Edit.FilterProperties[HtmlEdit.PropertyNames.TagInstance] = "13";
                    this.mUISzukaj1Edit.WindowTitles.Add("Wirtualna Polska - www.wp.pl - Ciekawsza strona informacji");
                    #endregion
                }
                return this.mUISzukaj1Edit;
            }
        }
        #endregion

        #region Fields
        private HtmlEdit mUISzukaj1Edit;
        #endregion
    }

    [GeneratedCode("Coded UITest Builder", "10.0.30319.1")]
    public class UIMsdnSzukajWPPLDocument : HtmlDocument
    {

        public UIMsdnSzukajWPPLDocument(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[HtmlDocument.PropertyNames.Id] = null;
            this.SearchProperties[HtmlDocument.PropertyNames.RedirectingPage] = "False";
            this.SearchProperties[HtmlDocument.PropertyNames.FrameDocument] = "False";
            this.FilterProperties[HtmlDocument.PropertyNames.Title] = "msdn - Szukaj - WP.PL";
            this.FilterProperties[HtmlDocument.PropertyNames.AbsolutePath] = "/szukaj.html";
            this.FilterProperties[HtmlDocument.PropertyNames.PageUrl] = "http://szukaj.wp.pl/szukaj.html?szukaj=msdn&ticaid=1dcef";
            this.WindowTitles.Add("msdn - Szukaj - WP.PL");
            #endregion
        }

        #region Properties
        public UIOSearchRes1Pane UIOSearchRes1Pane
        {
            get
            {
                if ((this.mUIOSearchRes1Pane == null))
                {
                    this.mUIOSearchRes1Pane = new UIOSearchRes1Pane(this);
                }
                return this.mUIOSearchRes1Pane;
            }
        }
        #endregion

        #region Fields
        private UIOSearchRes1Pane mUIOSearchRes1Pane;
        #endregion
    }
}
