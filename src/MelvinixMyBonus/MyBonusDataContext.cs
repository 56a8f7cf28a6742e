using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixMyBonus
{
    /// <summary>
    /// LINQ to SQL context of the NewDataSQL database. The parameterless constructor takes the
    /// connection string from the settings (App.config).
    /// </summary>
    [Database(Name = "NewDataSQL")]
    public partial class MyBonusDataContext : DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public MyBonusDataContext() : base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
        {
        }

        public MyBonusDataContext(string connection) : base(connection, mappingSource)
        {
        }

        public MyBonusDataContext(IDbConnection connection) : base(connection, mappingSource)
        {
        }

        public Table<MBTransaction> MBTransactions
        {
            get { return this.GetTable<MBTransaction>(); }
        }
    }
}
