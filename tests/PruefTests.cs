/*
 * "Script überprüfen" and "Integrität überprüfen".
 */
using System.Collections.Generic;
using Xunit;

namespace Relaisgruppenprüfgerät_ExcelAddIn.Tests
{
    /// <summary>
    /// Each test opens a fresh copy of a sample workbook, optionally changed by the callback,
    /// before clicking the check button.
    /// </summary>
    public class PruefTests
    {
        [Fact]
        public void UeberpruefenNenntDieFehlerhaftenZeilen()
        {
            AddIn.Oeffnen("Beispiel.xlsm");
            // The sample checks clean: no message is shown, and the result appears only in
            // lbl_akt.
            Assert.Empty(AddIn.Klicken("btn_ueberpruefen"));
            Assert.Equal("Keine Fehler gefunden", AddIn.Label("lbl_akt"));

            AddIn.Oeffnen("Beispiel.xlsm", m =>
            {
                // The faults are a 9 in A9 and an empty B11. The label lists both Excel rows in
                // ascending order, separated by a comma.
                m.Worksheet("prg").Cell(9, 1).Value = 9;
                m.Worksheet("prg").Cell(11, 2).Value = "";
            });
            AddIn.Klicken("btn_ueberpruefen");
            Assert.Equal("Fehler in Excelzeile: 9, 11", AddIn.Label("lbl_akt"));
            // With the range 8 to 10, row 11 lies outside, so only row 9 is reported.
            AddIn.Klicken("btn_ueberpruefen", "8", "10");
            Assert.Equal("Fehler in Excelzeile: 9", AddIn.Label("lbl_akt"));
        }

        [Fact]
        public void UeberpruefenMeldetFalschenTypUndFehlendesBlatt()
        {
            // A letter in B2 gives this general label instead of a list of rows.
            AddIn.Oeffnen("Beispiel.xlsm", m => m.Worksheet("prg").Cell(2, 2).Value = "A");
            AddIn.Klicken("btn_ueberpruefen");
            Assert.Equal("Unerwarteter Fehler bei der Überprüfung", AddIn.Label("lbl_akt"));

            // Renaming "prg" produces exactly two messages: first the naming error, then the read
            // error for the sheet.
            AddIn.Oeffnen("Beispiel.xlsm", m => m.Worksheet("prg").Name = "Programm");
            List<string> meldungen = AddIn.Klicken("btn_ueberpruefen");
            Assert.Equal(2, meldungen.Count);
            Assert.StartsWith("Fehler: Die Arbeitsmappen sind wahrscheindlich nicht korrekt bennant", meldungen[0]);
            Assert.StartsWith("Fehler: Fehler beim lesen vom Arbeitsblatt", meldungen[1]);
        }

        [Fact]
        public void IntegritaetErkenntVeraenderteProtokolle()
        {
            AddIn.Oeffnen("Protokoll.xlsx");
            // An unchanged protocol gives one message with an empty prefix before the colon. Any
            // change gives the "Fehler" prefix instead.
            Assert.Equal(": Das Prüfprotokoll ist unverändert", Assert.Single(AddIn.Klicken("integritycheck")));

            // A changed body cell in row 20 and a changed header cell in row 3 are both detected.
            AddIn.Oeffnen("Protokoll.xlsx", m => m.Worksheet(1).Cell(20, 4).Value = "R20C4 geändert");
            Assert.Equal("Fehler: Das Prüfprotokoll wurde verändert", Assert.Single(AddIn.Klicken("integritycheck")));

            AddIn.Oeffnen("Protokoll.xlsx", m => m.Worksheet(1).Cell(3, 2).Value = "Jemand");
            Assert.Equal("Fehler: Das Prüfprotokoll wurde verändert", Assert.Single(AddIn.Klicken("integritycheck")));
        }
    }
}
