/*
 * Reads the program's connection strings from the connectionStrings section of the application
 * configuration through one shared instance. Each property looks up its entry again on every get.
 */
using System.Configuration;

namespace melvinix.Properties
{
    /// <summary>
    /// The program's connection-string settings, read from the connectionStrings of App.config
    /// under the names "melvinix.Properties.Settings.&lt;setting&gt;".
    /// </summary>
    internal sealed class Settings
    {
        private static Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public string TelvoZoConnectionString
        {
            get { return Read("TelvoZoConnectionString"); }
        }

        public string NewDataSQLConnectionString
        {
            get { return Read("NewDataSQLConnectionString"); }
        }

        private static string Read(string name)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings." + name];
            // A missing entry gives an empty string, not null; without
            // "melvinix.Properties.Settings.TelvoZoConnectionString", TelvoZoConnectionString
            // returns "".
            return setting == null ? "" : setting.ConnectionString;
        }
    }
}
