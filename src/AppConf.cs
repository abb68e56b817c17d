/*
 * The running add-in's location number (0, 1 or 2, see softwareInfo), read from the exeLoc user
 * setting when the ribbon loads; RGPGlib works with it.
 */
namespace Relaisgruppenprüfgerät_ExcelAddIn
{
    class AppConf
    {
        public static int AppTyp;
    }
}
