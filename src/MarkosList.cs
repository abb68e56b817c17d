/*
 * Maps menu labels, which include their key shortcuts, to macro names in one static dictionary.
 */
using System.Collections.Generic;

namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    class MarkosList
    {
        public static Dictionary<string, string> Makros = new Dictionary<string, string>();
        /// <summary>
        /// Add throws on a duplicate key, so a second call fails on its first entry.
        /// </summary>
        public static void CreateDic()
        {
            Makros.Add("Makro Test", "MakroMessage");
            Makros.Add("Zeile Nummerieren CTRL+D", "ZeileNummerieren");
            Makros.Add("Zusstandspalten Shift+CTRL+Q", "Zustandsspalten");
            Makros.Add("Kommentar_param CTRL+Shift+K", "Kommentar_param");
        }
    }
}
