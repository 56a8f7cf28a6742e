using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace melvinix
{
    /// <summary>
    /// LINQ to SQL context of the NewDataSQL database. The parameterless constructor takes the
    /// connection string from the settings (App.config).
    /// </summary>
    [Database(Name = "NewDataSQL")]
    public partial class MainLINQDataContext : DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public MainLINQDataContext() : base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
        {
        }

        public MainLINQDataContext(string connection) : base(connection, mappingSource)
        {
        }

        public MainLINQDataContext(IDbConnection connection) : base(connection, mappingSource)
        {
        }

        public Table<LabelSettings> LabelSettings
        {
            get { return this.GetTable<LabelSettings>(); }
        }
    }
}
