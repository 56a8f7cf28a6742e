using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDMS
{
    /// <summary>
    /// LINQ to SQL context of the MelvinixDMS database. The parameterless constructor takes the
    /// connection string from the settings (App.config).
    /// </summary>
    [Database(Name = "MelvinixDMS")]
    public partial class MelvinixDMSDataContext : DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public MelvinixDMSDataContext() : base(global::melvinix.Properties.Settings.Default.MelvinixDMSConnectionString, mappingSource)
        {
        }

        public MelvinixDMSDataContext(string connection) : base(connection, mappingSource)
        {
        }

        public MelvinixDMSDataContext(IDbConnection connection) : base(connection, mappingSource)
        {
        }

        public Table<FileMetaData> FileMetaDatas
        {
            get { return this.GetTable<FileMetaData>(); }
        }
    }
}
