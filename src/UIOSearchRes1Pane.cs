namespace testy
{
    using System.CodeDom.Compiler;
    using System.Windows.Input;
    using Microsoft.VisualStudio.TestTools.UITest.Extension;
    using Microsoft.VisualStudio.TestTools.UITesting;
    using Microsoft.VisualStudio.TestTools.UITesting.HtmlControls;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Keyboard = Microsoft.VisualStudio.TestTools.UITesting.Keyboard;
    using MouseButtons = System.Windows.Forms.MouseButtons;


    [GeneratedCode("Coded UITest Builder", "10.0.30319.1")]
    public class UIOSearchRes1Pane : HtmlDiv
    {
        
        public UIOSearchRes1Pane(UITestControl searchLimitContainer) : 
                base(searchLimitContainer)
        {
            #region Search Criteria
            this.SearchProperties[HtmlDiv.PropertyNames.Id] = "oSearchRes-1";
            this.SearchProperties[HtmlDiv.PropertyNames.Name] = null;
            this.FilterProperties[HtmlDiv.PropertyNames.InnerText] = "MSDN ? strona główna (Polska) \r\n" +
                "...subsk";
            this.FilterProperties[HtmlDiv.PropertyNames.Title] = null;
            this.FilterProperties[HtmlDiv.PropertyNames.Class] = "rek";
            this.FilterProperties[HtmlDiv.PropertyNames.ControlDefinition] = "style=\"FONT-WEIGHT: normal\" id=oSearchRe";
            this.FilterProperties[HtmlDiv.PropertyNames.TagInstance] = "20";
            this.WindowTitles.Add("msdn - Szukaj - WP.PL");
            #endregion
        }
        
        #region Properties
        public HtmlSpan UIMsdnmicrosoftcomPane
        {
            get
            {
                if ((this.mUIMsdnmicrosoftcomPane == null))
                {
                    this.mUIMsdnmicrosoftcomPane = new HtmlSpan(this);
                    #region Search Criteria
                    this.mUIMsdnmicrosoftcomPane.SearchProperties[HtmlSpan.PropertyNames.Id] = null;
                    this.mUIMsdnmicrosoftcomPane.SearchProperties[HtmlSpan.PropertyNames.Name] = null;
                    this.mUIMsdnmicrosoftcomPane.FilterProperties[HtmlSpan.PropertyNames.InnerText] = "msdn.microsoft.com/";
                    this.mUIMsdnmicrosoftcomPane.FilterProperties[HtmlSpan.PropertyNames.Title] = null;
                    this.mUIMsdnmicrosoftcomPane.FilterProperties[HtmlSpan.PropertyNames.Class] = "fLi";
                    this.mUIMsdnmicrosoftcomPane.FilterProperties[HtmlSpan.PropertyNames.ControlDefinition] = "class=fLi";
                    this.mUIMsdnmicrosoftcomPane.FilterProperties[HtmlSpan.PropertyNames.TagInstance] = "1";
                    this.mUIMsdnmicrosoftcomPane.WindowTitles.Add("msdn - Szukaj - WP.PL");
                    #endregion
                }
                return this.mUIMsdnmicrosoftcomPane;
            }
        }
        #endregion

        #region Fields
        private HtmlSpan mUIMsdnmicrosoftcomPane;
        #endregion
    }
}
