using System.Configuration;

namespace melvinix.Properties
{
    /// <summary>
    /// The connection settings of the data layer. Each value is read from the connectionStrings
    /// section of App.config under the name "melvinix.Properties.Settings.&lt;setting&gt;".
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public string NewDataSQLConnectionString
        {
            get { return Read("NewDataSQLConnectionString"); }
        }

        public string MelvinixDMSConnectionString
        {
            get { return Read("MelvinixDMSConnectionString"); }
        }

        private static string Read(string name)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings." + name];
            if (setting == null)
            {
                throw new ConfigurationErrorsException("The connection string melvinix.Properties.Settings." + name + " is missing from the configuration file.");
            }
            return setting.ConnectionString;
        }
    }
}
