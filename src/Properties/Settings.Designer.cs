namespace Relaisgruppenprüfgerät_ExcelAddIn.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>The location number that softwareInfo saves: 0, 1 or 2.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int exeLoc
        {
            get { return ((int)(this["exeLoc"])); }
            set { this["exeLoc"] = value; }
        }
    }
}
