/*
 * Reads a range of script rows, the cross-reference sheet, the type and the header data from the
 * workbook and hands them to ScriptKontrolle for checking. If the check finds no errors, the
 * script is serialized to the chosen path, the export time is recorded and the file is copied
 * locally. DoSerialisation must run first, because it fills the fields that the check callbacks
 * later read. cbFehlerGefundenueberpruefung collects error positions in lFehler, and
 * cbEndeueberpruefung acts on them once the check ends. Results and status texts go back to the
 * caller through CB.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using RGPGlib;
using System.Windows.Forms;

namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    public class CTRLSerialisation
    {
        Worksheet wsPrg;
        Worksheet wsQv;
        string ExcelFilename;
        string fullpath;
        Action<String> CB;
        /// <summary>
        /// Filled only by cbFehlerGefundenueberpruefung and never cleared in this class, so it
        /// gathers positions over every run on one instance.
        /// </summary>
        List<int> lFehler = new List<int>();

        List<Befehl> befehle = null;
        List<SchemaQV> querverweise = null;
        List<string> headerinfos = null;
        /// <summary>
        /// "NaN" marks that no type has been read yet, and DoSerialisation starts the check only
        /// when typ differs from it.
        /// </summary>
        string typ = "NaN";

        /// <summary>
        /// Looks up the sheets by the names "prg" and "QV". If "prg" is missing, wsQv is not
        /// assigned either, and both stay null after the message.
        /// </summary>
        public CTRLSerialisation(Workbook wb)
        {
            try
            {
                wsPrg = wb.Worksheets["prg"];
                wsQv = wb.Worksheets["QV"];
            }
            catch (Exception e)
            {
                MessageBox.Show("Die Arbeitsmappen sind wahrscheindlich nicht korrekt bennant\n" + e.Message, "Fehler");
            }
        }
        public void DoSerialisation(int zeileVon, int zeileBis, string ExcelFilename, string fullpath, Action<String> CB)
        {
            // The callback, file name and path are stored because cbEndeueberpruefung needs them
            // later, when the check calls back.
            this.CB = CB;
            this.ExcelFilename = ExcelFilename;
            this.fullpath = fullpath;
            try{
                befehle = new List<Befehl>();
                // Unless the range starts at the first script row, that row is read first so the
                // export always begins with it, e.g. rows 10 to 20 give row 6 followed by rows 10
                // to 20.
                if(zeileVon != konstanten.ErsteScriptZeile)
                {
                    // Auch Head (erste Zeile Export) Exportieren
                    befehle.AddRange(WRKgetExcel.getBefehlVonExcel(wsPrg, konstanten.ErsteScriptZeile, konstanten.ErsteScriptZeile, true));
                }
                befehle.AddRange(WRKgetExcel.getBefehlVonExcel(wsPrg, zeileVon, zeileBis, true));
                querverweise = WRKgetExcel.getQuerverweiseVonExcle(wsQv);
                typ = WRKgetExcel.getType(wsPrg);
                headerinfos = WRKgetExcel.getHeaderInfos(wsPrg);
            }
            catch (Exception e)
            {
                // Fields not reached keep their earlier values, which on a first run are null or
                // "NaN", so the check below is skipped.
                MessageBox.Show("Fehler beim lesen vom Arbeitsblatt\n" + e.Message, "Fehler");
            }

            // headerinfos is not tested here, so it may be null when it reaches the Script
            // constructor.
            if (befehle != null && querverweise != null && typ != "NaN")
            {
                ScriptKontrolle sk = new ScriptKontrolle(AppConf.AppTyp);
                bool skp = true;
                if (zeileVon != konstanten.ErsteScriptZeile)
                {
                    // Auch Head (erste Zeile Export) Exportieren
                    skp = false;
                }
                // The third argument is the offset of zeileVon from the first script row, counted
                // from 1, e.g. zeileVon 10 gives 10 - 6 + 1 = 5.
                sk.kontrolliereScript(typ, befehle, zeileVon - konstanten.ErsteScriptZeile + 1, cbFehlerGefundenueberpruefung, cbEndeueberpruefung, skp);
            }
        }
        public void cbFehlerGefundenueberpruefung(int position, Befehl b,int paramPosition)
        {
            // Only the position is kept; the command and the parameter position are ignored.
            lFehler.Add(position);
        }
        public void cbEndeueberpruefung(int back)
        {
            // Only 1 counts as a finished check; any other value reports an unexpected error and
            // writes nothing.
            if(back == 1)
            {
                if (lFehler.Count > 0) {
                    MessageBox.Show("Script enthält Fehler. Bitte überpüfen Sie das Script", "Fehler");
                    CB?.Invoke("Kann nicht angezeigt werden");
                }
                else
                {
                    DateTime exportdatetime = DateTime.Now;
                    Script s = new Script(befehle, typ, exportdatetime, querverweise, headerinfos);
                    string fehlertext = wrkSerializer.Seialisation(s, fullpath);
                    // A non-empty result is an error text; then the export date is not recorded and
                    // the file is not copied.
                    if(fehlertext != "")
                    {
                        MessageBox.Show(fehlertext, "Fehler");
                        CB?.Invoke(fehlertext);
                        return;
                    }
                    try {
                        // The key replaces every "xlsm" in the name with "script", e.g.
                        // "Pruef.xlsm" becomes "Pruef.script".
                        dbWorker.getInstance(AppConf.AppTyp).setLetzteExport(ExcelFilename.Replace("xlsm","script"), exportdatetime,false);
                        CB?.Invoke(dbWorker.getInstance(AppConf.AppTyp).getLetzteExport(ExcelFilename.Replace("xlsm", "script")));
                    }
                    catch(Exception excp)
                    {
                        MessageBox.Show(excp.Message, "Fehler");
                        CB?.Invoke("Kann nicht angezeigt werden");
                    }
                    try
                    {
                        DateiPfad dp = new DateiPfad();
                        dp.setScriptpfad(fullpath, AppConf.AppTyp);
                        string lokalerPath = dp.getScriptPfadLokal();
                        // The local path comes from DateiPfad after setScriptpfad, and an existing
                        // local file is overwritten.
                        System.IO.File.Copy(fullpath, lokalerPath, true);
                    }
                    catch(Exception excp)
                    {
                        MessageBox.Show(excp.Message, "Fehler");
                        CB?.Invoke("Lokale Kopie wurde nicht gesichert");
                    }
                }

            }
            else
            {
                MessageBox.Show("Unerwarteter Fehler bei der Überprüfung", "Fehler");

                CB?.Invoke("Kann nicht angezeigt werden");
            }
        }
        public string getLetztesAendurungsdatum(string ExcelFilename)
        {
            try
            {
                // Uses the same "xlsm" to "script" key as the export, and any exception yields an
                // empty string.
                return dbWorker.getInstance(AppConf.AppTyp).getLetzteExport(ExcelFilename.Replace("xlsm", "script"));
            }
            catch(Exception)
            {
                return "";
            }
        }
    }
}
