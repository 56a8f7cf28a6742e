/*
 * Opens a LINQ to SQL context on the NewDataSQL database and exposes each mapped entity type as a
 * Table<T> property for querying and changing rows. All constructors share one static attribute
 * mapping source, which reads the [Table] and [Column] attributes on the entity classes. A query
 * built on a property runs only when it is enumerated. Inserts, deletes and edits to loaded
 * objects stay pending until SubmitChanges writes them. The constructor taking an IDbConnection
 * also adopts a transaction looked up for that connection, so this context's commands run inside
 * it.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    /// <summary>
    /// LINQ to SQL context of the NewDataSQL database. The parameterless constructor takes the
    /// connection string from the settings (App.config).
    /// </summary>
    [Database(Name = "NewDataSQL")]
    public partial class MelvinixDataContext : DataContext
    {
        /// <summary>
        /// Static so every context reuses one mapping source; it builds the meta model for an
        /// entity type once and serves it to later instances instead of reading the attributes
        /// again for each context.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Reads the connection string from the generated settings each time a context is created;
        /// the connection is opened on first use, not here.
        /// </summary>
        public MelvinixDataContext() : base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
        {
        }

        /// <summary>
        /// Accepts what DataContext accepts as a connection string or file path; nothing is opened
        /// until the first query or SubmitChanges.
        /// </summary>
        public MelvinixDataContext(string connection) : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Uses the caller's connection as it is: the context opens it if it is closed, and leaves
        /// an already open connection open.
        /// </summary>
        public MelvinixDataContext(IDbConnection connection) : base(connection, mappingSource)
        {
            // The as cast yields null for any connection that is not a SqlConnection, and that
            // null is passed on. With Transaction set, queries and SubmitChanges run their
            // commands in that transaction instead of starting their own, so it must belong to
            // this same connection, because SqlClient rejects a command whose transaction was
            // begun on another connection.
            Transaction = SharedTransaction.TransactionOf(connection as System.Data.SqlClient.SqlConnection);
        }

        public Table<AccountsPayable> AccountsPayables
        {
            // GetTable returns the one Table<T> this context keeps for the type, so repeated reads
            // of a property share the same identity cache and pending changes.
            get { return this.GetTable<AccountsPayable>(); }
        }

        public Table<AuditTrailTA> AuditTrailTAs
        {
            // Each enumeration of a query on this table sends fresh SQL; results are reused only
            // if they are materialized, for example with ToList.
            get { return this.GetTable<AuditTrailTA>(); }
        }

        public Table<CCVHeader> CCVHeaders
        {
            // Rows come back through an identity cache keyed on primary key, so a row loaded twice
            // in one context is the same object, and it keeps its unsaved edits over newer
            // database values.
            get { return this.GetTable<CCVHeader>(); }
        }

        public Table<CCVLine> CCVLines
        {
            // InsertOnSubmit on any of these tables only queues the row; nothing reaches the
            // database until SubmitChanges.
            get { return this.GetTable<CCVLine>(); }
        }

        public Table<CCVSerial> CCVSerials
        {
            get { return this.GetTable<CCVSerial>(); }
        }

        public Table<CashDisbPay> CashDisbPays
        {
            // SubmitChanges writes queued inserts, deletes and edits across all tables in one
            // call, inside a transaction it creates when Transaction is not set.
            get { return this.GetTable<CashDisbPay>(); }
        }

        public Table<CashDisb> CashDisbs
        {
            // GetTable throws for a type without a [Table] mapping, so each type exposed here
            // needs that attribute on its class.
            get { return this.GetTable<CashDisb>(); }
        }

        public Table<CodeLinksGT> CodeLinksGTs
        {
            get { return this.GetTable<CodeLinksGT>(); }
        }

        public Table<CodeLinksTB> CodeLinksTBs
        {
            get { return this.GetTable<CodeLinksTB>(); }
        }

        public Table<CodeLookup> CodeLookups
        {
            get { return this.GetTable<CodeLookup>(); }
        }

        public Table<Code> Codes
        {
            get { return this.GetTable<Code>(); }
        }

        public Table<ConsignmentTable> ConsignmentTables
        {
            get { return this.GetTable<ConsignmentTable>(); }
        }

        public Table<CreditExchangeCreditLine> CreditExchangeCreditLines
        {
            get { return this.GetTable<CreditExchangeCreditLine>(); }
        }

        public Table<CreditExchangeHeader> CreditExchangeHeaders
        {
            get { return this.GetTable<CreditExchangeHeader>(); }
        }

        public Table<CreditExchangeInvoiceLine> CreditExchangeInvoiceLines
        {
            get { return this.GetTable<CreditExchangeInvoiceLine>(); }
        }

        public Table<CreditNoteHeader> CreditNoteHeaders
        {
            get { return this.GetTable<CreditNoteHeader>(); }
        }

        public Table<CreditNoteLine> CreditNoteLines
        {
            get { return this.GetTable<CreditNoteLine>(); }
        }

        public Table<CreditNoteSerial> CreditNoteSerials
        {
            get { return this.GetTable<CreditNoteSerial>(); }
        }

        public Table<CustConsignment> CustConsignments
        {
            get { return this.GetTable<CustConsignment>(); }
        }

        public Table<Customer> Customers
        {
            get { return this.GetTable<Customer>(); }
        }

        public Table<DefaultPrinter> DefaultPrinters
        {
            get { return this.GetTable<DefaultPrinter>(); }
        }

        public Table<FAAction> FAActions
        {
            get { return this.GetTable<FAAction>(); }
        }

        public Table<FACalibre> FACalibres
        {
            get { return this.GetTable<FACalibre>(); }
        }

        public Table<FAGuardianConf> FAGuardianConfs
        {
            get { return this.GetTable<FAGuardianConf>(); }
        }

        public Table<FAGuardian> FAGuardians
        {
            get { return this.GetTable<FAGuardian>(); }
        }

        public Table<FAModel> FAModels
        {
            get { return this.GetTable<FAModel>(); }
        }

        public Table<FAType> FATypes
        {
            get { return this.GetTable<FAType>(); }
        }

        public Table<FIREARMSALL> FIREARMSALLs
        {
            get { return this.GetTable<FIREARMSALL>(); }
        }

        public Table<FindduplicatesforInventoryAlia> FindduplicatesforInventoryAlias
        {
            get { return this.GetTable<FindduplicatesforInventoryAlia>(); }
        }

        public Table<GRVHeader> GRVHeaders
        {
            get { return this.GetTable<GRVHeader>(); }
        }

        public Table<GRVLine> GRVLines
        {
            get { return this.GetTable<GRVLine>(); }
        }

        public Table<InvColour> InvColours
        {
            get { return this.GetTable<InvColour>(); }
        }

        public Table<InvSize> InvSizes
        {
            get { return this.GetTable<InvSize>(); }
        }

        public Table<Inventory> Inventories
        {
            // The context is not thread-safe; one instance serves one unit of work on one thread.
            get { return this.GetTable<Inventory>(); }
        }

        public Table<InventoryAlia> InventoryAlias
        {
            get { return this.GetTable<InventoryAlia>(); }
        }

        public Table<InventoryAliasWarehouse> InventoryAliasWarehouses
        {
            get { return this.GetTable<InventoryAliasWarehouse>(); }
        }

        public Table<InventoryAssembly> InventoryAssemblies
        {
            get { return this.GetTable<InventoryAssembly>(); }
        }

        public Table<InventoryBackOrderLine> InventoryBackOrderLines
        {
            get { return this.GetTable<InventoryBackOrderLine>(); }
        }

        public Table<InventoryBackOrder> InventoryBackOrders
        {
            get { return this.GetTable<InventoryBackOrder>(); }
        }

        public Table<InventoryBarcodeDuplicate> InventoryBarcodeDuplicates
        {
            get { return this.GetTable<InventoryBarcodeDuplicate>(); }
        }

        public Table<InventoryColour> InventoryColours
        {
            get { return this.GetTable<InventoryColour>(); }
        }

        public Table<InventoryDetail> InventoryDetails
        {
            get { return this.GetTable<InventoryDetail>(); }
        }

        public Table<InventoryLookup> InventoryLookups
        {
            get { return this.GetTable<InventoryLookup>(); }
        }

        public Table<InventoryParameter> InventoryParameters
        {
            get { return this.GetTable<InventoryParameter>(); }
        }

        public Table<InventoryPartNumberDuplicate> InventoryPartNumberDuplicates
        {
            get { return this.GetTable<InventoryPartNumberDuplicate>(); }
        }

        public Table<InventorySerialNumber> InventorySerialNumbers
        {
            get { return this.GetTable<InventorySerialNumber>(); }
        }

        public Table<InventorySize> InventorySizes
        {
            get { return this.GetTable<InventorySize>(); }
        }

        public Table<InventoryTransaction> InventoryTransactions
        {
            // Setting ObjectTrackingEnabled to false before the first query makes reads skip the
            // identity cache and change tracking, but SubmitChanges then throws.
            get { return this.GetTable<InventoryTransaction>(); }
        }

        public Table<InventoryVarCost> InventoryVarCosts
        {
            get { return this.GetTable<InventoryVarCost>(); }
        }

        public Table<InventoryWarehouse> InventoryWarehouses
        {
            get { return this.GetTable<InventoryWarehouse>(); }
        }

        public Table<InvoiceHeaderCon> InvoiceHeaderCons
        {
            get { return this.GetTable<InvoiceHeaderCon>(); }
        }

        public Table<InvoiceHeader> InvoiceHeaders
        {
            // Where lambdas on these tables are translated to SQL, so a call SQL cannot express
            // throws when the query runs, not when it is built.
            get { return this.GetTable<InvoiceHeader>(); }
        }

        public Table<InvoiceLine> InvoiceLines
        {
            get { return this.GetTable<InvoiceLine>(); }
        }

        public Table<InvoiceSerial> InvoiceSerials
        {
            // The entity classes shown here declare no associations, so related rows, such as an
            // invoice's serials, are fetched by an explicit query or join.
            get { return this.GetTable<InvoiceSerial>(); }
        }

        public Table<JournalLegal> JournalLegals
        {
            get { return this.GetTable<JournalLegal>(); }
        }

        public Table<Journal> Journals
        {
            // For the entity classes shown, no column sets UpdateCheck or IsVersion, so each
            // UPDATE checks every column's loaded value, and SubmitChanges throws
            // ChangeConflictException if another user changed the row.
            get { return this.GetTable<Journal>(); }
        }

        public Table<LBConfig> LBConfigs
        {
            get { return this.GetTable<LBConfig>(); }
        }

        public Table<LBPayment> LBPayments
        {
            get { return this.GetTable<LBPayment>(); }
        }

        public Table<LabelSettings> LabelSettings
        {
            // This property shares its entity type's name; in Table<LabelSettings> C# still binds
            // the name to the type.
            get { return this.GetTable<LabelSettings>(); }
        }

        public Table<LayByAgreement> LayByAgreements
        {
            get { return this.GetTable<LayByAgreement>(); }
        }

        public Table<OrderHeader> OrderHeaders
        {
            // Requerying returns the cached instance with its old values; Refresh with
            // RefreshMode.OverwriteCurrentValues reloads it from the database.
            get { return this.GetTable<OrderHeader>(); }
        }

        public Table<OrderLineBO> OrderLineBOs
        {
            get { return this.GetTable<OrderLineBO>(); }
        }

        public Table<OrderLine> OrderLines
        {
            get { return this.GetTable<OrderLine>(); }
        }

        public Table<PFConfig> PFConfigs
        {
            get { return this.GetTable<PFConfig>(); }
        }

        public Table<PFFinance> PFFinances
        {
            get { return this.GetTable<PFFinance>(); }
        }

        public Table<PFPayment> PFPayments
        {
            get { return this.GetTable<PFPayment>(); }
        }

        public Table<POPORef> POPORefs
        {
            get { return this.GetTable<POPORef>(); }
        }

        public Table<Parameter> Parameters
        {
            get { return this.GetTable<Parameter>(); }
        }

        public Table<Payment> Payments
        {
            get { return this.GetTable<Payment>(); }
        }

        public Table<QuoteHeader> QuoteHeaders
        {
            get { return this.GetTable<QuoteHeader>(); }
        }

        public Table<QuoteLine> QuoteLines
        {
            // Attach(entity, true) needs a version member or no update checks, so for the types
            // shown here Attach takes the original object as a second argument instead.
            get { return this.GetTable<QuoteLine>(); }
        }

        public Table<SerialTransaction> SerialTransactions
        {
            get { return this.GetTable<SerialTransaction>(); }
        }

        public Table<StockTakeQ> StockTakeQs
        {
            get { return this.GetTable<StockTakeQ>(); }
        }

        public Table<StockTake> StockTakes
        {
            get { return this.GetTable<StockTake>(); }
        }

        public Table<StocktakeNotCounted> StocktakeNotCounteds
        {
            get { return this.GetTable<StocktakeNotCounted>(); }
        }

        public Table<SuppIncrementalPaymentsHeader> SuppIncrementalPaymentsHeaders
        {
            get { return this.GetTable<SuppIncrementalPaymentsHeader>(); }
        }

        public Table<SupplierDebitNoteHeader> SupplierDebitNoteHeaders
        {
            get { return this.GetTable<SupplierDebitNoteHeader>(); }
        }

        public Table<SupplierInvoiceHeader> SupplierInvoiceHeaders
        {
            get { return this.GetTable<SupplierInvoiceHeader>(); }
        }

        public Table<SupplierInvoiceLine> SupplierInvoiceLines
        {
            // Only query results of an entity type are tracked; edits to projections into
            // anonymous types are never saved.
            get { return this.GetTable<SupplierInvoiceLine>(); }
        }

        public Table<SupplierJournalStatementFinal> SupplierJournalStatementFinals
        {
            get { return this.GetTable<SupplierJournalStatementFinal>(); }
        }

        public Table<SupplierJournal> SupplierJournals
        {
            get { return this.GetTable<SupplierJournal>(); }
        }

        public Table<SupplierPayable> SupplierPayables
        {
            get { return this.GetTable<SupplierPayable>(); }
        }

        public Table<Supplier> Suppliers
        {
            get { return this.GetTable<Supplier>(); }
        }

        public Table<TaxType> TaxTypes
        {
            get { return this.GetTable<TaxType>(); }
        }

        public Table<TemporaryCustomer> TemporaryCustomers
        {
            get { return this.GetTable<TemporaryCustomer>(); }
        }

        public Table<ToDoTable> ToDoTables
        {
            get { return this.GetTable<ToDoTable>(); }
        }

        public Table<TransferRequestHeader> TransferRequestHeaders
        {
            get { return this.GetTable<TransferRequestHeader>(); }
        }

        public Table<TransferStockInTransit> TransferStockInTransits
        {
            get { return this.GetTable<TransferStockInTransit>(); }
        }

        public Table<TransfersIBTHeader> TransfersIBTHeaders
        {
            get { return this.GetTable<TransfersIBTHeader>(); }
        }

        public Table<TransfersIBTLine> TransfersIBTLines
        {
            // InsertAllOnSubmit and DeleteAllOnSubmit queue many rows at once, but each row still
            // becomes its own INSERT or DELETE statement.
            get { return this.GetTable<TransfersIBTLine>(); }
        }

        public Table<TransfersIBTSerialNumber> TransfersIBTSerialNumbers
        {
            get { return this.GetTable<TransfersIBTSerialNumber>(); }
        }

        public Table<UserWarehouse> UserWarehouses
        {
            get { return this.GetTable<UserWarehouse>(); }
        }

        public Table<User> Users
        {
            get { return this.GetTable<User>(); }
        }

        public Table<WareHouse> WareHouses
        {
            // Disposing the context releases the connection it opened, and a disposed context's
            // tables can no longer be queried.
            get { return this.GetTable<WareHouse>(); }
        }
    }
}
