/*
 * The add-in as Excel starts it: at startup meMain is the running add-in and Application the Excel
 * application that hosts it; it creates its Ribbon1.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    public partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        public static ThisAddIn meMain;

        internal Excel.Application Application;

        protected override void Initialize()
        {
            base.Initialize();
            this.Application = this.GetHostItem<Excel.Application>(typeof(Excel.Application), "Application");
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
        }

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            meMain = this;
        }

        protected override Microsoft.Office.Tools.Ribbon.IRibbonExtension[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.IRibbonExtension[] { new Ribbon1(this.GetRibbonFactory()) };
        }
    }
}
