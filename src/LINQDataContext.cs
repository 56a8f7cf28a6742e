/*
 * Gives LINQ to SQL access to the NewDataSQL tables, with each property wrapping GetTable for one
 * entity type. Queries written on these properties run on this context's connection, and only when
 * they are enumerated. All three constructors pass the same static mapping source, so column
 * mappings come from attributes on the entity classes.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MiraLin
{
    /// <summary>
    /// LINQ to SQL context of the NewDataSQL database. The parameterless constructor takes the
    /// connection string from the settings (App.config).
    /// </summary>
    [Database(Name = "NewDataSQL")]
    public partial class LINQDataContext : DataContext
    {
        /// <summary>
        /// Static, so every context instance reuses one attribute-based mapping model instead of
        /// reading the entity attributes again for each new context.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        public LINQDataContext() : base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
        {
        }

        public LINQDataContext(string connection) : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Lets a caller run this context on a connection it already holds, such as one shared with
        /// other work.
        /// </summary>
        public LINQDataContext(IDbConnection connection) : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// GetTable returns the context's table for that type; nothing is read from the database
        /// until a query on it is enumerated.
        /// </summary>
        public Table<MelvinixDataLib.CCVHeader> CCVHeaders
        {
            get { return this.GetTable<MelvinixDataLib.CCVHeader>(); }
        }

        /// <summary>
        /// CustomerEmailAddress and UserEmail have no MelvinixDataLib prefix, so they resolve to
        /// types reachable from the MiraLin namespace, not necessarily from the data library.
        /// </summary>
        public Table<CustomerEmailAddress> CustomerEmailAddresses
        {
            get { return this.GetTable<CustomerEmailAddress>(); }
        }

        public Table<MelvinixDataLib.CustomerLookup> CustomerLookups
        {
            get { return this.GetTable<MelvinixDataLib.CustomerLookup>(); }
        }

        public Table<MelvinixDataLib.Customer> Customers
        {
            get { return this.GetTable<MelvinixDataLib.Customer>(); }
        }

        public Table<MelvinixDataLib.GRVHeader> GRVHeaders
        {
            get { return this.GetTable<MelvinixDataLib.GRVHeader>(); }
        }

        public Table<MelvinixDataLib.JournalLegal> JournalLegals
        {
            get { return this.GetTable<MelvinixDataLib.JournalLegal>(); }
        }

        public Table<MelvinixDataLib.Journal> Journals
        {
            get { return this.GetTable<MelvinixDataLib.Journal>(); }
        }

        public Table<MelvinixDataLib.OrderHeader> OrderHeaders
        {
            get { return this.GetTable<MelvinixDataLib.OrderHeader>(); }
        }

        public Table<MelvinixDataLib.Payment> Payments
        {
            get { return this.GetTable<MelvinixDataLib.Payment>(); }
        }

        public Table<MelvinixDataLib.QuoteHeader> QuoteHeaders
        {
            get { return this.GetTable<MelvinixDataLib.QuoteHeader>(); }
        }

        public Table<MelvinixDataLib.Supplier> Suppliers
        {
            get { return this.GetTable<MelvinixDataLib.Supplier>(); }
        }

        public Table<UserEmail> UserEmails
        {
            get { return this.GetTable<UserEmail>(); }
        }
    }
}
