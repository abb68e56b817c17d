/*
 * Example host: opens the workbook named as the first argument in the Excel stand-in, starts the
 * add-in as Excel would, then takes each further argument in turn: NAME=TEXT sets that edit box's
 * text or chooses the drop-down item with that label, NAME clicks that button and then prints every
 * ribbon label (name and text). While a window that the add-in opened is still open, it keeps running.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;

namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    static class Programm
    {
        [STAThread]
        static void Main(string[] args)
        {
            Excel.Application excel = new Excel.Application { ActiveWorkbook = new Excel.Workbook(args[0]) };
            RibbonBase ribbon = new ThisAddIn().Start(excel).Single();

            foreach (string argument in args.Skip(1))
            {
                string[] teile = argument.Split(new[] { '=' }, 2);
                RibbonComponent komponente = ribbon.AllComponents().Single(k => k.Name == teile[0]);
                if (teile.Length == 2 && komponente is RibbonEditBox editBox)
                {
                    editBox.Text = teile[1];
                }
                else if (teile.Length == 2)
                {
                    RibbonDropDown dropDown = (RibbonDropDown)komponente;
                    dropDown.SelectedItem = dropDown.Items.Single(i => i.Label == teile[1]);
                }
                else
                {
                    ((RibbonButton)komponente).PerformClick();
                    foreach (RibbonLabel label in ribbon.AllComponents().OfType<RibbonLabel>())
                        Console.WriteLine(label.Name + ": " + label.Label);
                }
            }

            while (Application.OpenForms.Count > 0)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }
}
