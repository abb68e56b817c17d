/*
 * The ribbon's start, the macro button and the software info window.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace Relaisgruppenprüfgerät_ExcelAddIn.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void StartLaedtDasRibbon()
        {
            // Startup binds the add-in to the test's Excel instance and sets the range start to
            // "6".
            Assert.Same(AddIn.Excel, ThisAddIn.meMain.Application);
            Assert.Equal("6", AddIn.VonNachDemStart);
            // The dropdown lists the four macros in the order of MarkosList.Makros, with the key
            // as the label and the value as the Tag.
            Assert.Equal(MarkosList.Makros.Select(m => m.Key + "=" + m.Value),
                AddIn.Komponente<RibbonDropDown>("drpdwnMakros").Items.Select(i => i.Label + "=" + i.Tag));
            Assert.Equal(4, MarkosList.Makros.Count);
            Assert.Equal(Properties.Settings.Default.exeLoc, AppConf.AppTyp);
        }

        [Fact]
        public void MakroAusfuehrenRuftDasGewaehlteMakroAuf()
        {
            AddIn.Oeffnen("Beispiel.xlsm");
            RibbonDropDown makros = AddIn.Komponente<RibbonDropDown>("drpdwnMakros");
            makros.SelectedItem = makros.Items.Single(i => i.Label == "Zeile Nummerieren CTRL+D");
            // Console.Out is replaced so that the macro call printed by the test Excel can be
            // captured. The finally block restores it, so later tests still write to the real
            // console.
            TextWriter konsole = Console.Out;
            StringWriter ausgabe = new StringWriter();
            try
            {
                Console.SetOut(ausgabe);
                Assert.Empty(AddIn.Klicken("button1"));
                // The chosen macro runs under its name qualified with the workbook
                // RgpgMakros.xlsb.
                Assert.Contains("'RgpgMakros.xlsb'!ZeileNummerieren", ausgabe.ToString());

                // an exception from Excel shows its message
                Console.SetOut(new DefekteAusgabe());
                // The exception's message is shown with an empty prefix before the colon.
                Assert.Equal(": Ausgabe defekt", AddIn.Klicken("button1").Single());
            }
            finally
            {
                Console.SetOut(konsole);
            }
        }

        [Fact]
        public void SoftwareInfoZeigtVersionUndSpeichertDenOrt()
        {
            // The test saves settings to disk, so the original exeLoc is kept here and written
            // back in the finally block.
            int gespeichert = Properties.Settings.Default.exeLoc;
            try
            {
                Properties.Settings.Default.exeLoc = 1;
                Properties.Settings.Default.Save();
                Form fenster = SoftwareInfoOeffnen();
                Assert.Equal("v1.8", Steuerelement<TextBox>(fenster, "txbSwVersion").Text);
                // A stored exeLoc of 1 shows up as rdioBA checked.
                Assert.True(Steuerelement<RadioButton>(fenster, "rdioBA").Checked);

                Steuerelement<TextBox>(fenster, "txbPassword").Text = "falsch";
                Steuerelement<Button>(fenster, "btnLoginAdmin").PerformClick();
                // The location group appears only after a correct login. A wrong password leaves
                // it hidden.
                Assert.False(Steuerelement<GroupBox>(fenster, "grpOrt").Visible);
                Steuerelement<TextBox>(fenster, "txbPassword").Text = "ADMIN_PASSWORD_PLACEHOLDER";
                Steuerelement<Button>(fenster, "btnLoginAdmin").PerformClick();
                Assert.True(Steuerelement<GroupBox>(fenster, "grpOrt").Visible);

                Steuerelement<RadioButton>(fenster, "rdioExt").Checked = true;
                fenster.Close();
                // Reload reads the persisted settings, so getting 2 proves that closing the window
                // saved the choice of rdioExt and did not only hold it in memory.
                Properties.Settings.Default.Reload();
                Assert.Equal(2, Properties.Settings.Default.exeLoc);
                fenster = SoftwareInfoOeffnen();
                Assert.True(Steuerelement<RadioButton>(fenster, "rdioExt").Checked);
                fenster.Close();
            }
            finally
            {
                Properties.Settings.Default.exeLoc = gespeichert;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Every character write throws. The string and array overloads of TextWriter end up in
        /// Write(char), so any console output fails.
        /// </summary>
        private class DefekteAusgabe : TextWriter
        {
            public override Encoding Encoding => Encoding.UTF8;

            public override void Write(char value) => throw new IOException("Ausgabe defekt");
        }

        private static Form SoftwareInfoOeffnen()
        {
            AddIn.Klicken("btnsoftInfo");
            // Single requires exactly one open softwareInfo window and throws if there are none or
            // several.
            return Application.OpenForms.OfType<softwareInfo>().Single();
        }

        private static T Steuerelement<T>(Form fenster, string name) where T : Control
        {
            // Find with searchAllChildren true also reaches controls nested in group boxes. Single
            // requires exactly one match, and the cast throws if that control has another type.
            return (T)fenster.Controls.Find(name, true).Single();
        }
    }
}
