/*
 * Reads an Excel workbook's data sheets into plain .NET values through the Interop API. Each
 * static method takes a Worksheet and builds a range from fixed cells or `konstanten` positions.
 * It then reads the range's Value once as a 1-based two-dimensional object array, or walks its
 * cells, and turns the contents into header strings, `Befehl` objects, `SchemaQV` objects, a type
 * code or one protocol string. The methods share no state and can be called in any order.
 */
using Microsoft.Office.Interop.Excel;
using RGPGlib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    public class WRKgetExcel
    {
        public static List<string> getHeaderInfos(Worksheet wsPrg)
        {

            List<string> headerInfos = new List<string>();

            // Row 5, columns 15 through 60, gives 46 cells in a 1-by-46 array. Empty cells become
            // empty strings through Convert.ToString, so the list keeps one entry per column.
            Range infoRge = wsPrg.Range[wsPrg.Cells[5, 15], wsPrg.Cells[5, 60]];
            object[,] headerInfosVal = infoRge.Value;

            for (int y = 1; y <= infoRge.Count; y++)
            {
                headerInfos.Add(Convert.ToString(headerInfosVal[1, y]));
            }
            return headerInfos;
        }

        public static List<Befehl> getBefehlVonExcel(Worksheet wsPrg, int zeileVon, int zeileBis, bool mitInfos)
        {

            int exOffset = zeileVon - konstanten.ErsteScriptZeile; // 0 = Exceleintrag in Zeile 6           

            // A start row of 0 means reading begins at the first script row.
            Range prgBegin = wsPrg.Cells[(zeileVon != 0) ? zeileVon : konstanten.ErsteScriptZeile, konstanten.BefehlZeileSpalte];
            Range prgEnde;

            //Excel-Inhalt einlesen
            if (zeileBis == Int32.MaxValue)
            {
                // Int32.MaxValue as end row means the sheet's last used cell ends the read, so its
                // row and column set the block size.
                prgEnde = wsPrg.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing);
            }
            else
            {
                // A given end row is always read through column 60, so the info columns are
                // included.
                prgEnde = wsPrg.Cells[zeileBis, 60];
            }

            Range cells = wsPrg.Range[prgBegin, prgEnde];
            // Column indexes in prgValue are relative to the start column of prgBegin, not to the
            // sheet.
            object[,] prgValue = cells.Value;

            //In Befehls-Listen einlesen
            List<Befehl> prg = new List<Befehl>();

            for (int prgReihe = 1; prgReihe <= prgValue.GetLength(0); prgReihe++)
            {
                int nr = 0;
                double nrD = 0.0D;
                string befehl = "";
                string messwert = "";
                List<string> strom = new List<string>();

                object v = prgValue[prgReihe, konstanten.BefehlZeileSpalte];
                // Only numeric cells set the row number. Text or blank cells leave nrD at 0.
                if ((v != null) && (v.GetType() == typeof(Double)))
                    nrD = Convert.ToDouble(v);

                //Befehl einlesen
                if (nrD % 1 == 0.0D)
                {
                    nr = Convert.ToInt32(nrD);

                    v = prgValue[prgReihe, konstanten.BefehlnameSpalte];
                    if ((v != null) && (v.GetType() == typeof(string)))
                        befehl = (string)v;

                    v = prgValue[prgReihe, konstanten.BefehlBemerkungSpalte];
                    if ((v != null) && (v.GetType() == typeof(string)))
                        messwert = (string)v;

                    // Up to ten parameter columns are scanned. Only text or numeric cells are
                    // kept, so blanks close up and list positions need not match columns.
                    for (int strProg = 0; strProg < 10; strProg++)
                    {
                        v = prgValue[prgReihe, konstanten.ErsteBefehlParameterSpalte + strProg];
                        if (v != null && ((v.GetType() == typeof(string)) || (v.GetType() == typeof(Double))))
                            strom.Add(v.ToString());
                    }

                    Befehl b = new Befehl(nr, befehl, messwert, strom);
                    // Converts the 1-based array row back to a sheet-relative row using the
                    // offset. For example, with exOffset 4, array row 1 gives 4.
                    b.excelZeile = prgReihe - 1 + exOffset;

                    //zusaetzliche Infos falls notwendig
                    if (mitInfos)
                    {
                        // Reads each cell's fill colour through the range. 16777215 is 0xFFFFFF,
                        // white, so only coloured cells are recorded, unless the column appears as
                        // "{n}" in `InfoUnbenutzt`.
                        for (int prgSpalte = 1; prgSpalte < 61; prgSpalte++)
                        {
                            int bg = Convert.ToInt32(cells.Cells[prgReihe, prgSpalte].Interior.Color);

                            if (bg != 16777215 && !konstanten.InfoUnbenutzt.Contains("{" + prgSpalte.ToString() + "}"))
                                b.colors.Add(new ZellenFarbe(bg, prgSpalte));
                        }

                        List<string> infos = new List<string>();
                        // Nulls are added for empty cells so that infos[0] always matches column
                        // 15, and so on. The loop stops early if the read block is narrower than
                        // 60 columns.
                        for (int prgSpalte = 15; (prgSpalte < 61) && (prgSpalte <= prgValue.GetLength(1)); prgSpalte++)
                        {
                            v = prgValue[prgReihe, prgSpalte];
                            if (v != null)
                                infos.Add(Convert.ToString(v));
                            else
                                infos.Add(null);
                        }
                        b.infos = infos;

                        v = prgValue[prgReihe, konstanten.infoSpule];
                        if (v != null)
                            b.infoSpule = Convert.ToString(v);

                        v = prgValue[prgReihe, konstanten.infoRelaisNr];
                        if (v != null)
                            b.infoRelaisNr = Convert.ToString(v);
                    }
                    prg.Add(b);
                }
            }

            //unnoetige in Excel behaftete Leerzeilen entfernen
            while ((prg.Count > 0) && (prg.Last().zeile == 0) && prg.Last().befehl.Equals(""))
            {
                prg.Remove(prg.Last());
            }

            return prg;
        }

        public static List<SchemaQV> getQuerverweiseVonExcle(Worksheet wsQv)
        {          
            Range qvBegin = wsQv.Cells[konstanten.EsteZeileQuerverweis, konstanten.QVBlattSpalte];
            Range qvEnde = wsQv.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing);

            Range qvRge = wsQv.Range[qvBegin, qvEnde];
            object[,] qvVal = qvRge.Value;
            
            List<SchemaQV> schemaUndQV = new List<SchemaQV>();
            
            int schema, qv;
            // If cell B1 holds "x" or "X", column 2 is read as schema and column 3 as
            // cross-reference. Otherwise the two are swapped.
            if (Convert.ToString((object)wsQv.Cells[1, 2].Value).ToUpper() == "X")
            {
                schema = 2;
                qv = 3;
            }
            else
            {
                schema = 3;
                qv = 2;
            }

            // One `SchemaQV` is added per row down to the last used row, empty rows included, with
            // null cells turned into empty strings.
            for (int y = 1; y <= qvVal.GetLength(0); y++)                     
            {
                SchemaQV s = new SchemaQV(Convert.ToString(qvVal[y, konstanten.QVBlattSpalte]), Convert.ToString(qvVal[y, qv]), Convert.ToString(qvVal[y, schema]), Convert.ToString(qvVal[y, konstanten.QVKlemmeSpalte]), Convert.ToString(qvVal[y, konstanten.QVPunktSpalte]), Convert.ToString(qvVal[y, konstanten.QVRelaisSpalte]));
                schemaUndQV.Add(s);
            }
            
            return schemaUndQV;
        }

        public static string getType(Worksheet wsPrg)
        {
            try
            {
                Range rgeType = wsPrg.Cells[konstanten.SatztypZeile, konstanten.SatztypSpalte];
                string t = Convert.ToString(rgeType.Value);
                // Single-character codes get a leading zero, so "5" becomes "05" and an empty cell
                // becomes "0".
                return (t.Length < 2) ? "0" + t : t;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static string getProtokoll(Worksheet wsProt)
        {
            // All cell texts are joined with no separator, so the caller must know the fixed
            // layout to split them.
            string protString = "";
            Range prot1Begin = wsProt.Cells[konstanten.ErsteZeileProtokollInfo, konstanten.spalteProtokollInfo];
            Range prot1Ende = wsProt.Cells[konstanten.letzteZeileProtokollInfo, konstanten.spalteProtokollInfo];
            Range prot1 = wsProt.Range[prot1Begin, prot1Ende];

            foreach (Range zelle in prot1.Cells)
            {
                protString += Convert.ToString(zelle.Value);
            }

            Range prot2Begin = wsProt.Cells[konstanten.ErsteZeileProtokoll, 1];
            // Only the row of the last used cell is taken. The end column is fixed by
            // `LetzteSpalteProtokoll`.
            Range prot2Spalte = wsProt.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing);
            Range prot2Ende = wsProt.Cells[prot2Spalte.Row, konstanten.LetzteSpalteProtokoll];
            Range prot2 = wsProt.Range[prot2Begin, prot2Ende];

            // Cells are taken left to right along each row, then row by row downward.
            foreach (Range zelle in prot2.Cells)
            {
                protString += Convert.ToString(zelle.Value);
            }

            return protString;
        }

    }
}
