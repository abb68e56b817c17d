/*
 * Checks that a test protocol, the active sheet of the workbook, is unchanged. Its checksum is the
 * SHA-256, as hex, of the UTF-8 bytes of the text that WRKgetExcel.getProtokoll gives; the protocol
 * carries the checksum it was written with in the row between the info rows and the imported rows,
 * in column spalteProtokollInfo. The two are compared ignoring case, and a message box tells the
 * result as soon as the class is created.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    public class CTRLintegritaet
    {
        public CTRLintegritaet(Workbook wb)
        {
            try
            {
                Worksheet wsProt = wb.ActiveSheet;
                string protokoll = WRKgetExcel.getProtokoll(wsProt);
                string pruefsumme = Convert.ToString(wsProt.Cells[konstanten.letzteZeileProtokollInfo + 1, konstanten.spalteProtokollInfo].Value);

                if (string.Equals(getPruefsumme(protokoll), pruefsumme, StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("Das Prüfprotokoll ist unverändert");
                }
                else
                {
                    MessageBox.Show("Das Prüfprotokoll wurde verändert", "Fehler");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Fehler beim lesen vom Arbeitsblatt\n" + e.Message, "Fehler");
            }
        }

        static string getPruefsumme(string protokoll)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(protokoll))).Replace("-", "");
            }
        }
    }
}
