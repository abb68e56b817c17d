/*
 * Reads the script rows zeileVon to zeileBis of sheet "prg" and the type from the workbook and has
 * ScriptKontrolle check them. cbFehlerGefunden collects the Excel rows of the faulty commands, and
 * cbEnde reports them, or that no error was found, through CB once the check ends. Nothing is
 * written to the workbook or to a file.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using RGPGlib;
using System.Windows.Forms;

namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    public class CTRLScriptuberprufen
    {
        Worksheet wsPrg;
        Action<String> CB;
        List<int> lFehlerZeilen = new List<int>();

        public CTRLScriptuberprufen(Workbook wb)
        {
            try
            {
                wsPrg = wb.Worksheets["prg"];
            }
            catch (Exception e)
            {
                MessageBox.Show("Die Arbeitsmappen sind wahrscheindlich nicht korrekt bennant\n" + e.Message, "Fehler");
            }
        }

        public void startUberprufung(int zeileVon, int zeileBis, Action<String> CB)
        {
            this.CB = CB;
            List<Befehl> befehle;
            string typ;
            try
            {
                befehle = WRKgetExcel.getBefehlVonExcel(wsPrg, zeileVon, zeileBis, false);
                typ = WRKgetExcel.getType(wsPrg);
            }
            catch (Exception e)
            {
                MessageBox.Show("Fehler beim lesen vom Arbeitsblatt\n" + e.Message, "Fehler");
                return;
            }
            ScriptKontrolle sk = new ScriptKontrolle(AppConf.AppTyp);
            sk.kontrolliereScript(typ, befehle, zeileVon - konstanten.ErsteScriptZeile + 1, cbFehlerGefunden, cbEnde, true);
        }

        public void cbFehlerGefunden(int position, Befehl b, int paramPosition)
        {
            lFehlerZeilen.Add(konstanten.ErsteScriptZeile + b.excelZeile);
        }

        public void cbEnde(int back)
        {
            if (back != 1)
            {
                CB?.Invoke("Unerwarteter Fehler bei der Überprüfung");
            }
            else if (lFehlerZeilen.Count > 0)
            {
                CB?.Invoke("Fehler in Excelzeile: " + string.Join(", ", lFehlerZeilen));
            }
            else
            {
                CB?.Invoke("Keine Fehler gefunden");
            }
        }
    }
}
