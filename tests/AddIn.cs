/*
 * The add-in as the tests use it: started once in the Excel stand-in, as Excel does (its ribbon can
 * load only once in a process), with the example workbooks copied to a new name and opened as the
 * active workbook, and the message boxes it shows closed from a Windows Forms timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.Office.Tools.Ribbon;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Relaisgruppenprüfgerät_ExcelAddIn.Tests
{
    static class AddIn
    {
        public static readonly Excel.Application Excel = new Excel.Application();
        public static readonly RibbonBase Ribbon = new ThisAddIn().Start(Excel).Single();
        public static readonly string VonNachDemStart = Komponente<RibbonEditBox>("txb_uberprufungVon").Text;

        /// <summary>Copies an example workbook to a new name, changes it, and makes it the active workbook.</summary>
        public static string Oeffnen(string beispiel, Action<XLWorkbook> aendern = null)
        {
            string datei = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(beispiel));
            using (XLWorkbook mappe = new XLWorkbook(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, beispiel)))
            {
                aendern?.Invoke(mappe);
                mappe.SaveAs(datei);
            }
            Excel.ActiveWorkbook = new Excel.Workbook(datei);
            return datei;
        }

        public static T Komponente<T>(string name) where T : RibbonComponent
        {
            return Ribbon.AllComponents().OfType<T>().Single(k => k.Name == name);
        }

        public static string Label(string name) => Komponente<RibbonLabel>(name).Label;

        /// <summary>Sets the "Von" and "Bis" boxes and clicks the button; returns the message boxes shown, as "caption: text".</summary>
        public static List<string> Klicken(string button, string von = "6", string bis = "")
        {
            Komponente<RibbonEditBox>("txb_uberprufungVon").Text = von;
            Komponente<RibbonEditBox>("txb_uberprufungBis").Text = bis;
            List<string> meldungen = new List<string>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        meldungen.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                Komponente<RibbonButton>(button).PerformClick();
            }
            return meldungen;
        }
    }
}
