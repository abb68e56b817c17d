namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    using System;

    using System.Windows.Forms;

    public partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        private void Ribbon1_Load(object sender, Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs e)
        {
            AppConf.AppTyp = Properties.Settings.Default.exeLoc;
            this.txb_uberprufungVon.Text = konstanten.ErsteScriptZeile.ToString();

            MarkosList.CreateDic();

            foreach (var makro in MarkosList.Makros)
            {
                Microsoft.Office.Tools.Ribbon.RibbonDropDownItem drpDropDownItem = this.Factory.CreateRibbonDropDownItem();
                drpDropDownItem.Label = makro.Key;
                drpDropDownItem.Tag = makro.Value;
                this.drpdwnMakros.Items.Add(drpDropDownItem);
            }
        }

        private void btn_ueberpruefen_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
            {
                if (ThisAddIn.meMain != null)
                {
                    this.setAktText("Überprüfung Gestartet");
                    this.wb = ThisAddIn.meMain.Application.ActiveWorkbook;

                    int zeileVon, zeileBis;
                    try
                    {
                        zeileVon = this.txb_uberprufungVon.Text != "" ? Convert.ToInt32(this.txb_uberprufungVon.Text) : 1;
                        zeileBis = this.txb_uberprufungBis.Text != "" ? Convert.ToInt32(this.txb_uberprufungBis.Text) : int.MaxValue;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Fehler");
                        return;
                    }

                    CTRLScriptuberprufen uberp = new CTRLScriptuberprufen(wb);
                    uberp.startUberprufung(zeileVon, zeileBis, this.setAktText);
                }


            }



        private void btn_export_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            if (ThisAddIn.meMain != null)
            {
                this.setAktText("Export Gestartet");
                this.wb = ThisAddIn.meMain.Application.ActiveWorkbook;

                int zeileVon, zeileBis;
                try
                {
                    zeileVon = this.txb_uberprufungVon.Text != "" ? Convert.ToInt32(this.txb_uberprufungVon.Text) : 1;
                    zeileBis = this.txb_uberprufungBis.Text != "" ? Convert.ToInt32(this.txb_uberprufungBis.Text) : int.MaxValue;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Fehler");
                    return;
                }

                CTRLSerialisation ser = new CTRLSerialisation(wb);

                string scriptPfad = wb.Path + "\\" + wb.Name.Replace("xlsm", "script");

                ser.DoSerialisation(zeileVon,zeileBis,wb.Name,scriptPfad,this.CbExport);  
            }
        }


        public void CbExport( string s)
        {
                this.lbl_exportZeit.Label = s;
                this.setAktText("Export Beendet");
        }


        private void btn_metaAbfragen_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            if (ThisAddIn.meMain != null)
            {
                this.wb = ThisAddIn.meMain.Application.ActiveWorkbook;
                CTRLSerialisation ser = new CTRLSerialisation(wb);
                this.lbl_exportZeit.Label = ser.getLetztesAendurungsdatum(wb.Name);
                try
                {
                    this.lbl_autor.Label = Convert.ToString(wb.BuiltinDocumentProperties["Last Author"].Value);
                }
                catch (Exception)
                {
                    this.lbl_autor.Label = "Kann nicht angezeigt werden";
                }
            }
        }

        private void integritycheck_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            if (ThisAddIn.meMain != null)
            {
                this.wb = ThisAddIn.meMain.Application.ActiveWorkbook;
                new CTRLintegritaet(this.wb);
            }
            
        }

        public void setAktText(string text)
        {
            this.lbl_akt.Label = text;
        }

        private void button1_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            try
            {
                string excelMakrosPfad = "RgpgMakros.xlsb";
                string excelMakro = "'" + excelMakrosPfad+"'!" + this.drpdwnMakros.SelectedItem.Tag;
                ThisAddIn.meMain.Application.Run(excelMakro);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        private void btnsoftInfo_Click(object sender, Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs e)
        {
            softwareInfo frm = new softwareInfo();
            frm.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ribbon1));
            this.tab2 = this.Factory.CreateRibbonTab();
            this.grpUeberpruefen = this.Factory.CreateRibbonGroup();
            this.txb_uberprufungVon = this.Factory.CreateRibbonEditBox();
            this.txb_uberprufungBis = this.Factory.CreateRibbonEditBox();
            this.label3 = this.Factory.CreateRibbonLabel();
            this.btn_ueberpruefen = this.Factory.CreateRibbonButton();
            this.btn_export = this.Factory.CreateRibbonButton();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.btn_metaAbfragen = this.Factory.CreateRibbonButton();
            this.box1 = this.Factory.CreateRibbonBox();
            this.label1 = this.Factory.CreateRibbonLabel();
            this.lbl_exportZeit = this.Factory.CreateRibbonLabel();
            this.box2 = this.Factory.CreateRibbonBox();
            this.label2 = this.Factory.CreateRibbonLabel();
            this.lbl_autor = this.Factory.CreateRibbonLabel();
            this.group2 = this.Factory.CreateRibbonGroup();
            this.integritycheck = this.Factory.CreateRibbonButton();
            this.g = this.Factory.CreateRibbonGroup();
            this.lbl_akt = this.Factory.CreateRibbonLabel();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.drpdwnMakros = this.Factory.CreateRibbonDropDown();
            this.button1 = this.Factory.CreateRibbonButton();
            this.btnsoftInfo = this.Factory.CreateRibbonButton();
            this.tab2.SuspendLayout();
            this.grpUeberpruefen.SuspendLayout();
            this.group1.SuspendLayout();
            this.box1.SuspendLayout();
            this.box2.SuspendLayout();
            this.group2.SuspendLayout();
            this.g.SuspendLayout();
            this.group3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab2
            // 
            this.tab2.Groups.Add(this.grpUeberpruefen);
            this.tab2.Groups.Add(this.group1);
            this.tab2.Groups.Add(this.group2);
            this.tab2.Groups.Add(this.g);
            this.tab2.Groups.Add(this.group3);
            this.tab2.KeyTip = "X";
            this.tab2.Label = "RGPG";
            this.tab2.Name = "tab2";
            // 
            // grpUeberpruefen
            // 
            this.grpUeberpruefen.Items.Add(this.txb_uberprufungVon);
            this.grpUeberpruefen.Items.Add(this.txb_uberprufungBis);
            this.grpUeberpruefen.Items.Add(this.label3);
            this.grpUeberpruefen.Items.Add(this.btn_ueberpruefen);
            this.grpUeberpruefen.Items.Add(this.btn_export);
            this.grpUeberpruefen.Label = "Überprüfen / Export";
            this.grpUeberpruefen.Name = "grpUeberpruefen";
            // 
            // txb_uberprufungVon
            // 
            this.txb_uberprufungVon.KeyTip = "V1";
            this.txb_uberprufungVon.Label = "Von Excelzeile:";
            this.txb_uberprufungVon.Name = "txb_uberprufungVon";
            this.txb_uberprufungVon.Text = null;
            // 
            // txb_uberprufungBis
            // 
            this.txb_uberprufungBis.KeyTip = "B1";
            this.txb_uberprufungBis.Label = "Bis Excelzeile:";
            this.txb_uberprufungBis.Name = "txb_uberprufungBis";
            this.txb_uberprufungBis.Text = null;
            // 
            // label3
            // 
            this.label3.Label = "  ";
            this.label3.Name = "label3";
            // 
            // btn_ueberpruefen
            // 
            this.btn_ueberpruefen.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_ueberpruefen.Image")));
            this.btn_ueberpruefen.KeyTip = "U";
            this.btn_ueberpruefen.Label = "Script überprüfen";
            this.btn_ueberpruefen.Name = "btn_ueberpruefen";
            this.btn_ueberpruefen.ShowImage = true;
            this.btn_ueberpruefen.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btn_ueberpruefen_Click);
            // 
            // btn_export
            // 
            this.btn_export.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_export.Image")));
            this.btn_export.KeyTip = "E";
            this.btn_export.Label = "Script exportieren";
            this.btn_export.Name = "btn_export";
            this.btn_export.ShowImage = true;
            this.btn_export.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btn_export_Click);
            // 
            // group1
            // 
            this.group1.Items.Add(this.btn_metaAbfragen);
            this.group1.Items.Add(this.box1);
            this.group1.Items.Add(this.box2);
            this.group1.Label = "Meta";
            this.group1.Name = "group1";
            // 
            // btn_metaAbfragen
            // 
            this.btn_metaAbfragen.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_metaAbfragen.Image")));
            this.btn_metaAbfragen.Label = "Metadaten Abfragen";
            this.btn_metaAbfragen.Name = "btn_metaAbfragen";
            this.btn_metaAbfragen.ShowImage = true;
            this.btn_metaAbfragen.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btn_metaAbfragen_Click);
            // 
            // box1
            // 
            this.box1.Items.Add(this.label1);
            this.box1.Items.Add(this.lbl_exportZeit);
            this.box1.Name = "box1";
            // 
            // label1
            // 
            this.label1.Label = "Letzter Export: ";
            this.label1.Name = "label1";
            // 
            // lbl_exportZeit
            // 
            this.lbl_exportZeit.Label = " ";
            this.lbl_exportZeit.Name = "lbl_exportZeit";
            // 
            // box2
            // 
            this.box2.Items.Add(this.label2);
            this.box2.Items.Add(this.lbl_autor);
            this.box2.Name = "box2";
            // 
            // label2
            // 
            this.label2.Label = "Autor";
            this.label2.Name = "label2";
            // 
            // lbl_autor
            // 
            this.lbl_autor.Label = " ";
            this.lbl_autor.Name = "lbl_autor";
            // 
            // group2
            // 
            this.group2.Items.Add(this.integritycheck);
            this.group2.Label = "Prüfprotokoll kontrolle";
            this.group2.Name = "group2";
            // 
            // integritycheck
            // 
            this.integritycheck.Label = "Integrität überprüfen";
            this.integritycheck.Name = "integritycheck";
            this.integritycheck.ShowImage = true;
            this.integritycheck.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.integritycheck_Click);
            // 
            // g
            // 
            this.g.Items.Add(this.lbl_akt);
            this.g.Name = "g";
            // 
            // lbl_akt
            // 
            this.lbl_akt.Label = " ";
            this.lbl_akt.Name = "lbl_akt";
            // 
            // group3
            // 
            this.group3.Items.Add(this.drpdwnMakros);
            this.group3.Items.Add(this.button1);
            this.group3.Items.Add(this.btnsoftInfo);
            this.group3.Label = "Makros";
            this.group3.Name = "group3";
            // 
            // drpdwnMakros
            // 
            this.drpdwnMakros.Label = "Markos";
            this.drpdwnMakros.Name = "drpdwnMakros";
            // 
            // button1
            // 
            this.button1.Label = "Ausführen";
            this.button1.Name = "button1";
            this.button1.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.button1_Click);
            // 
            // btnsoftInfo
            // 
            this.btnsoftInfo.Label = "Software Info";
            this.btnsoftInfo.Name = "btnsoftInfo";
            this.btnsoftInfo.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.btnsoftInfo_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tab2);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.Ribbon1_Load);
            this.tab2.ResumeLayout(false);
            this.tab2.PerformLayout();
            this.grpUeberpruefen.ResumeLayout(false);
            this.grpUeberpruefen.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.box1.ResumeLayout(false);
            this.box1.PerformLayout();
            this.box2.ResumeLayout(false);
            this.box2.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.g.ResumeLayout(false);
            this.g.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal Ribbon1 Ribbon1
        {
            get { return this.GetRibbon<Ribbon1>(); }
        }

        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) : base(factory)
        {
        }
    }

}
