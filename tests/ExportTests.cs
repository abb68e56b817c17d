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
            // The script file is written next to the opened workbook copy under the same name with
            // the extension "script". An empty list returned by the click means the export showed
            // no message.
            string scriptDatei = Path.ChangeExtension(AddIn.Oeffnen("Beispiel.xlsm"), "script");
            Assert.Empty(AddIn.Klicken("btn_export"));

            Script script = Lesen(scriptDatei);
            // The sample yields seven commands, numbered 1 to 7 in file order, so befehle[2] is
            // the command with zeile 3.
            Assert.Equal(Enumerable.Range(1, 7), script.befehle.Select(b => b.zeile));
            Befehl relaisAn = script.befehle[2];
            Assert.Equal(new[] { "RELAIS_AN", "Schritt 3", "S3", "102", "x" }, new[] { relaisAn.befehl, relaisAn.messwert, relaisAn.infoSpule, relaisAn.infoRelaisNr, relaisAn.infos[5] });
            Assert.Equal(new[] { "24", "K3" }, relaisAn.strom);
            // Each colour entry is joined as "farbe@spalte", so one assert checks the values,
            // their columns, their order and their count together.
            Assert.Equal("65535@2", string.Join(" ", relaisAn.colors.Select(f => f.farbe + "@" + f.spalte)));
            Assert.Equal("5287936@22", string.Join(" ", script.befehle[3].colors.Select(f => f.farbe + "@" + f.spalte)));
            Assert.Equal("03", script.typ);
            Assert.Equal(new[] { "Blatt2 Q2 S2 X2 2 K2", "Blatt3 Q3 S3 X3 3 K3", "Blatt4 Q4 S4 X4 4 K4" },
                script.querverweise.Select(q => string.Join(" ", q.blatt, q.qv, q.schema, q.klemme, q.punkt, q.relais)));
            // headerinfos holds 46 entries, and the last one must be "Info60".
            Assert.Equal(46, script.headerinfos.Count);
            Assert.Equal("Info60", script.headerinfos.Last());

            // The label shows exportzeit as dd.MM.yyyy HH:mm:ss in the invariant culture, so it
            // must equal the time stored in the file to the second.
            Assert.Equal(script.exportzeit.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture), AddIn.Label("lbl_exportZeit"));
            Assert.Equal("Export Beendet", AddIn.Label("lbl_akt"));
            // A second copy goes to LocalApplicationData under RGPGlib and the current AppTyp,
            // with the same file name. Comparing the texts proves that both copies are identical.
            string lokal = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RGPGlib", AppConf.AppTyp.ToString(), Path.GetFileName(scriptDatei));
            Assert.Equal(File.ReadAllText(scriptDatei), File.ReadAllText(lokal));

            // without "X" in B1 of sheet "QV", column 2 holds the cross reference and column 3 the schema
            scriptDatei = Path.ChangeExtension(AddIn.Oeffnen("Beispiel.xlsm", m => m.Worksheet("QV").Cell(1, 2).Clear()), "script");
            Assert.Empty(AddIn.Klicken("btn_export"));
            // Compared with the first export, the two values swap: qv now reads "S2" and schema
            // reads "Q2".
            SchemaQV erster = Lesen(scriptDatei).querverweise[0];
            Assert.Equal("S2 Q2", erster.qv + " " + erster.schema);
        }

        [Fact]
        public void ExportEinesBereichsBeginntMitZeile6()
        {
            string scriptDatei = Path.ChangeExtension(AddIn.Oeffnen("Beispiel.xlsm"), "script");
            // With the extra arguments "9" and "10", only three commands are written. zeile is 1
            // for the first command and 4 and 5 for the others. excelZeile is one less in each
            // case: 0, 3 and 4.
            Assert.Empty(AddIn.Klicken("btn_export", "9", "10"));
            Script script = Lesen(scriptDatei);
            Assert.Equal(new[] { 1, 4, 5 }, script.befehle.Select(b => b.zeile));
            Assert.Equal(new[] { 0, 3, 4 }, script.befehle.Select(b => b.excelZeile));
        }

        [Fact]
        public void ExportMitFehlernSchreibtNichts()
        {
            // Putting 9 into A9 of sheet "prg" makes the script fail its check. The export then
            // shows exactly this one message and creates no file.
            string datei = AddIn.Oeffnen("Beispiel.xlsm", m => m.Worksheet("prg").Cell(9, 1).Value = 9);
            Assert.Equal("Fehler: Script enthält Fehler. Bitte überpüfen Sie das Script", AddIn.Klicken("btn_export").Single());
            Assert.False(File.Exists(Path.ChangeExtension(datei, "script")));
            // After a failed check, the export time label shows this text, while lbl_akt still
            // reports that the export finished.
            Assert.Equal("Kann nicht angezeigt werden", AddIn.Label("lbl_exportZeit"));
            Assert.Equal("Export Beendet", AddIn.Label("lbl_akt"));

            // Renaming sheet "QV" brings the naming error as the first message. Any later messages
            // are not checked.
            datei = AddIn.Oeffnen("Beispiel.xlsm", m => m.Worksheet("QV").Name = "Querverweise");
            List<string> meldungen = AddIn.Klicken("btn_export");
            Assert.StartsWith("Fehler: Die Arbeitsmappen sind wahrscheindlich nicht korrekt bennant", meldungen[0]);
            Assert.False(File.Exists(Path.ChangeExtension(datei, "script")));

            // a script file that can't be written records no export time
            datei = AddIn.Oeffnen("Beispiel.xlsm");
            // A directory that already has the script file's path stops the file from being
            // written, so the export ends with a single "Fehler: " message.
            Directory.CreateDirectory(Path.ChangeExtension(datei, "script"));
            Assert.StartsWith("Fehler: ", Assert.Single(AddIn.Klicken("btn_export")));
            AddIn.Klicken("btn_metaAbfragen");
            Assert.Equal("", AddIn.Label("lbl_exportZeit"));
        }

        [Fact]
        public void MetadatenZeigenLetztenExportUndAutor()
        {
            string exportiert = AddIn.Oeffnen("Beispiel.xlsm");
            AddIn.Klicken("btn_export");
            string zeit = AddIn.Label("lbl_exportZeit");

            AddIn.Oeffnen("Beispiel.xlsm");
            AddIn.Klicken("btn_metaAbfragen");
            // A fresh copy that was never exported shows an empty export time, but still shows the
            // author stored in the workbook.
            Assert.Equal("", AddIn.Label("lbl_exportZeit"));
            Assert.Equal("M. Muster", AddIn.Label("lbl_autor"));

            // Making the exported file the active workbook again lets the metadata query read back
            // the time that the earlier export stored there.
            AddIn.Excel.ActiveWorkbook = new Microsoft.Office.Interop.Excel.Workbook(exportiert);
            AddIn.Klicken("btn_metaAbfragen");
            Assert.Equal(zeit, AddIn.Label("lbl_exportZeit"));
        }

        /// <summary>
        /// Reads a script file back into a Script with XmlSerializer. The using block closes the
        /// reader even when deserialising throws.
        /// </summary>
        private static Script Lesen(string datei)
        {
            using (StreamReader leser = new StreamReader(datei))
            {
                return (Script)new XmlSerializer(typeof(Script)).Deserialize(leser);
            }
        }
    }
}
