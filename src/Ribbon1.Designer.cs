namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>The workbook that a button works on.</summary>
        private Microsoft.Office.Interop.Excel.Workbook wb;

        public Ribbon1(Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
            : base(factory)
        {
            InitializeComponent();
        }

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup grpUeberpruefen;
        internal Microsoft.Office.Tools.Ribbon.RibbonEditBox txb_uberprufungVon;
        internal Microsoft.Office.Tools.Ribbon.RibbonEditBox txb_uberprufungBis;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel label3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btn_ueberpruefen;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btn_export;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btn_metaAbfragen;
        internal Microsoft.Office.Tools.Ribbon.RibbonBox box1;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel label1;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lbl_exportZeit;
        internal Microsoft.Office.Tools.Ribbon.RibbonBox box2;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel label2;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lbl_autor;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton integritycheck;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup g;
        internal Microsoft.Office.Tools.Ribbon.RibbonLabel lbl_akt;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
        internal Microsoft.Office.Tools.Ribbon.RibbonDropDown drpdwnMakros;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton btnsoftInfo;
    }
}
