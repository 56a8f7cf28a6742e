using System.Configuration;

namespace ferox.Properties
{
    /// <summary>
    /// The connection settings of the data layer. Each value is read from the connectionStrings
    /// section of App.config under the name "ferox.Properties.Settings.&lt;setting&gt;".
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public string TelvoZoConnectionString
        {
            get { return Read("TelvoZoConnectionString"); }
        }

        private static string Read(string name)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ferox.Properties.Settings." + name];
            if (setting == null)
            {
                throw new ConfigurationErrorsException("The connection string ferox.Properties.Settings." + name + " is missing from the configuration file.");
            }
            return setting.ConnectionString;
        }
    }
}
