using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixRifleSure
{
    /// <summary>
    /// LINQ to SQL context of the NewDataSQL database. The parameterless constructor takes the
    /// connection string from the settings (App.config).
    /// </summary>
    [Database(Name = "NewDataSQL")]
    public partial class RifleSureDataContext : DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public RifleSureDataContext() : base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
        {
        }

        public RifleSureDataContext(string connection) : base(connection, mappingSource)
        {
        }

        public RifleSureDataContext(IDbConnection connection) : base(connection, mappingSource)
        {
        }

        public Table<RSApplication> RSApplications
        {
            get { return this.GetTable<RSApplication>(); }
        }
    }
}
