/*
 * "Script exportieren" and "Metadaten Abfragen".
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using RGPGlib;
using Xunit;

namespace Relaisgruppenprüfgerät_ExcelAddIn.Tests
{
    public class ExportTests
    {
        [Fact]
        public void ExportSchreibtDasGanzeScript()
        {
            string scriptDatei = Path.ChangeExtension(AddIn.Oeffnen("Beispiel.xlsm"), "script");
            Assert.Empty(AddIn.Klicken("btn_export"));

            Script script = Lesen(scriptDatei);
            Assert.Equal(Enumerable.Range(1, 7), script.befehle.Select(b => b.zeile));
            Befehl relaisAn = script.befehle[2];
            Assert.Equal(new[] { "RELAIS_AN", "Schritt 3", "S3", "102", "x" }, new[] { relaisAn.befehl, relaisAn.messwert, relaisAn.infoSpule, relaisAn.infoRelaisNr, relaisAn.infos[5] });
            Assert.Equal(new[] { "24", "K3" }, relaisAn.strom);
            Assert.Equal("65535@2", string.Join(" ", relaisAn.colors.Select(f => f.farbe + "@" + f.spalte)));
            Assert.Equal("5287936@22", string.Join(" ", script.befehle[3].colors.Select(f => f.farbe + "@" + f.spalte)));
            Assert.Equal("03", script.typ);
            Assert.Equal(new[] { "Blatt2 Q2 S2 X2 2 K2", "Blatt3 Q3 S3 X3 3 K3", "Blatt4 Q4 S4 X4 4 K4" },
                script.querverweise.Select(q => string.Join(" ", q.blatt, q.qv, q.schema, q.klemme, q.punkt, q.relais)));
            Assert.Equal(46, script.headerinfos.Count);
            Assert.Equal("Info60", script.headerinfos.Last());

            Assert.Equal(script.exportzeit.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture), AddIn.Label("lbl_exportZeit"));
            Assert.Equal("Export Beendet", AddIn.Label("lbl_akt"));
            string lokal = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RGPGlib", AppConf.AppTyp.ToString(), Path.GetFileName(scriptDatei));
            Assert.Equal(File.ReadAllText(scriptDatei), File.ReadAllText(lokal));
        }

        [Fact]
        public void ExportEinesBereichsBeginntMitZeile6()
        {
            string scriptDatei = Path.ChangeExtension(AddIn.Oeffnen("Beispiel.xlsm"), "script");
            Assert.Empty(AddIn.Klicken("btn_export", "9", "10"));
            Assert.Equal(new[] { 1, 4, 5 }, Lesen(scriptDatei).befehle.Select(b => b.zeile));
        }

        [Fact]
        public void ExportMitFehlernSchreibtNichts()
        {
            string datei = AddIn.Oeffnen("Beispiel.xlsm", m => m.Worksheet("prg").Cell(9, 1).Value = 9);
            Assert.Equal("Fehler: Script enthält Fehler. Bitte überpüfen Sie das Script", AddIn.Klicken("btn_export").Single());
            Assert.False(File.Exists(Path.ChangeExtension(datei, "script")));

            datei = AddIn.Oeffnen("Beispiel.xlsm", m => m.Worksheet("QV").Name = "Querverweise");
            List<string> meldungen = AddIn.Klicken("btn_export");
            Assert.StartsWith("Fehler: Die Arbeitsmappen sind wahrscheindlich nicht korrekt bennant", meldungen[0]);
            Assert.False(File.Exists(Path.ChangeExtension(datei, "script")));
        }

        [Fact]
        public void MetadatenZeigenLetztenExportUndAutor()
        {
            string exportiert = AddIn.Oeffnen("Beispiel.xlsm");
            AddIn.Klicken("btn_export");
            string zeit = AddIn.Label("lbl_exportZeit");

            AddIn.Oeffnen("Beispiel.xlsm");
            AddIn.Klicken("btn_metaAbfragen");
            Assert.Equal("", AddIn.Label("lbl_exportZeit"));
            Assert.Equal("M. Muster", AddIn.Label("lbl_autor"));

            AddIn.Excel.ActiveWorkbook = new Microsoft.Office.Interop.Excel.Workbook(exportiert);
            AddIn.Klicken("btn_metaAbfragen");
            Assert.Equal(zeit, AddIn.Label("lbl_exportZeit"));
        }

        private static Script Lesen(string datei)
        {
            using (StreamReader leser = new StreamReader(datei))
            {
                return (Script)new XmlSerializer(typeof(Script)).Deserialize(leser);
            }
        }
    }
}
