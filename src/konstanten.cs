/*
 * Fixed row and column numbers that tell the workbook readers where script commands,
 * cross-references, the type cell, info columns and protocol data lie. Other code reads these
 * values and has no other source for these layout positions, so changing one moves where that data
 * is read.
 */
namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    class konstanten
    {
        /// <summary>
        /// Erste Zeile in der Excel Datei indem der eigentliche Befellhsatz enthehalten ist
        /// </summary>
        public const int ErsteScriptZeile = 6;
        /// <summary>
        /// Spalte in der Excel Datei in der der Befehl enthehalten ist
        /// </summary>
        public const int BefehlZeileSpalte = 1;
        /// <summary>
        /// A command row holds its number in column 1, its name in column 2, its remark in column
        /// 3, and its parameters from column 4 onward.
        /// </summary>
        public const int BefehlnameSpalte = 2;
        public const int BefehlBemerkungSpalte = 3;
        public const int ErsteBefehlParameterSpalte = 4;
        /// <summary>
        /// Esste zeile indem der Querverweiss eingegeben werden kann
        /// </summary>
        public const int EsteZeileQuerverweis = 2;
        /// <summary>
        /// Cross-reference rows start at row 2 and use columns 1 to 6.
        /// </summary>
        public const int QVBlattSpalte = 1;
        public const int QVYSpalte = 2;
        public const int QVXSpalte = 3;
        public const int QVKlemmeSpalte = 4;
        public const int QVPunktSpalte = 5;
        public const int QVRelaisSpalte = 6;
        /// <summary>
        /// The type sits in row 2, column 2, which is also the column of the command name.
        /// </summary>
        public const int SatztypSpalte = 2;
        public const int SatztypZeile = 2;
        /// <summary>
        /// Columns 15 and 17 to 19 have no constant, while 20 to 36 run without gaps.
        /// </summary>
        public const int infoSpule = 14;
        public const int infoRelaisNr = 16;
        public const int infoMkan = 20;
        public const int infoRlan = 21;
        public const int infoAn = 22;
        public const int infoTest0 = 23;
        public const int infoTest1 = 24;
        public const int infoTestF = 25;
        public const int infoTestKL = 26;
        public const int infoDIV0 = 27;
        public const int infoDIV1 = 28;
        public const int infoVerbindung = 29;
        public const int infoIsoliert = 30;
        public const int infoKurzgeschlossen = 31;
        public const int infoAngehoben = 32;
        public const int infoabgefallenFestgehalten = 33;
        public const int infoRes1 = 34;
        public const int infoRes2 = 35;
        public const int infoRemanenzStuetzerErstes = 36;
        public const string InfoUnbenutzt = "";
        /// <summary>
        /// is die erste Zeile indenen Die Informationen zum Export enthehalten sind
        /// </summary>
        public const int ErsteZeileProtokollInfo = 1;
        /// <summary>
        /// Protocol info covers rows 1 to 15, which is 15 rows, all read from column 2.
        /// </summary>
        public const int letzteZeileProtokollInfo = 15;
        public const int spalteProtokollInfo = 2;
        /// <summary>
        /// Ab ist die Zeile in der der Import anfängt (hier bereinigt dieser Header enthalten)
        /// </summary>
        public const int ErsteZeileProtokoll = 17;
        public const int LetzteSpalteProtokoll = 10;
    }
}
