/*
 * LINQ to SQL entity classes for HistoryDCDataContext, one per table named in its Table attribute,
 * each exposing only the columns it lists. A bare Column attribute maps a property to the column
 * of the same name. IsPrimaryKey with IsDbGenerated marks ID as the key the database assigns, so
 * the context uses it for identity tracking and updates. Nullable property types accept NULL
 * columns, while non-nullable bool and double properties need a value in every row read.
 * LegalyArmed is the only class with an association, joining its lines on CaseNumber.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MiraLin
{
    // History entities of HistoryDCDataContext (NewDataSQL) that its tables and the history
    // lookups name. Like CustInvoiceHist and GRVHeaderHist, each reads a live table of the database.

    [Table(Name = "dbo.InventoryBackOrder")]
    public partial class CustBackOrderHist
    {
        /// <summary>
        /// IsDbGenerated means a new object's ID stays 0 until the context inserts it and reads the
        /// value the database assigned back into this property.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string BONumber { get; set; }
        [Column] public string CustomerNumber { get; set; }
        /// <summary>
        /// Nullable, so a row with no back order date reads as null rather than failing.
        /// </summary>
        [Column] public DateTime? BODate { get; set; }
    }

    [Table(Name = "dbo.CustomerCommunication")]
    public partial class CustomerCommunicationHist
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public DateTime? CommDate { get; set; }
        [Column] public string TelCellNumber { get; set; }
        [Column] public string EmailAddress { get; set; }
        /// <summary>
        /// TypeSMS and TypeMAIL are separate flags, so a row may have both, either or neither set;
        /// as plain bools, neither column may hold NULL in rows that are read.
        /// </summary>
        [Column] public bool TypeSMS { get; set; }
        [Column] public bool TypeMAIL { get; set; }
        [Column] public string Subject { get; set; }
        [Column] public string Message { get; set; }
        [Column] public string Sender { get; set; }
    }

    [Table(Name = "dbo.SupplierCommunication")]
    public partial class SupplierCommunicationHist
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public DateTime? CommDate { get; set; }
        [Column] public string TelCellNumber { get; set; }
        [Column] public string EmailAddress { get; set; }
        [Column] public bool TypeSMS { get; set; }
        [Column] public bool TypeMAIL { get; set; }
        [Column] public string Subject { get; set; }
        [Column] public string Message { get; set; }
        [Column] public string Sender { get; set; }
    }

    [Table(Name = "dbo.ToDoTable")]
    public partial class TaskHistory
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CustSupNum { get; set; }
        /// <summary>
        /// Nullable, unlike the key; the property's name matches its type's name, which C# allows,
        /// and the column it maps is also named DateTime.
        /// </summary>
        [Column] public DateTime? DateTime { get; set; }
    }

    [Table(Name = "dbo.TransfersIBTHeader")]
    public partial class TransfersIBTHeaderHist
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string IBTNumber { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public DateTime? IBTDate { get; set; }
        /// <summary>
        /// TransactionCancelled and TransactionClosed are plain bools, so reading a row fails if
        /// either column is NULL.
        /// </summary>
        [Column] public bool TransactionCancelled { get; set; }
        [Column] public bool TransactionClosed { get; set; }
    }

    [Table(Name = "dbo.TransfersIBTLines")]
    public partial class TransfersIBTLineHist
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        /// <summary>
        /// Only ID and IBTNumber are mapped, so queries through this class select just those two
        /// columns of the table.
        /// </summary>
        [Column] public string IBTNumber { get; set; }
    }

    [Table(Name = "dbo.OrderHeader")]
    public partial class OrderHeaderHist
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public DateTime? OrderDate { get; set; }
        [Column] public DateTime? EDDate { get; set; }
        [Column] public string User { get; set; }
        /// <summary>
        /// Inclusive is a non-nullable double, so a NULL total in a row being read makes
        /// materialisation fail.
        /// </summary>
        [Column] public double Inclusive { get; set; }
        [Column] public bool GRV { get; set; }
        [Column] public bool Closed { get; set; }
        [Column] public bool Cancelled { get; set; }
        [Column] public bool Completed { get; set; }
        /// <summary>
        /// IsConsignment alone among this class's flags is nullable, so NULL stays distinguishable
        /// from false.
        /// </summary>
        [Column] public bool? IsConsignment { get; set; }
    }

    [Table(Name = "dbo.JobCard")]
    public partial class JobCardHist
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string JobNumber { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public DateTime? DateTime { get; set; }
        [Column] public string BillType { get; set; }
        [Column] public string JobCardStatus { get; set; }
        [Column] public string JobCardType { get; set; }
        [Column] public string Status { get; set; }
    }

    [Table(Name = "dbo.JobCardProduct")]
    public partial class JobCardProductHist
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string JobNumber { get; set; }
    }

    [Table(Name = "dbo.JobCardFirearm")]
    public partial class JobCardFirearm
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string JobNumber { get; set; }
        [Column] public string Model { get; set; }
        [Column] public string ProductType { get; set; }
        [Column] public string SerialNumber { get; set; }
    }

    [Table(Name = "dbo.JobCardGeneralRepair")]
    public partial class JobCardGeneralRepair
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string JobNumber { get; set; }
        [Column] public string ItemDescription { get; set; }
    }

    [Table(Name = "dbo.LegalyArmed")]
    public partial class LegalyArmed
    {
        /// <summary>
        /// Created with the object, so LegallyArmedLines is an empty set rather than null on a new
        /// case; for a loaded case, LINQ to SQL fills it from the database on first access.
        /// </summary>
        private EntitySet<LegallyArmedLine> _LegallyArmedLines = new EntitySet<LegallyArmedLine>();

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CaseNumber { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public string Type { get; set; }
        [Column] public string Status { get; set; }
        [Column] public string OpenedBy { get; set; }
        [Column] public DateTime? DateOpened { get; set; }
        [Column] public DateTime? TargetDate { get; set; }
        [Column] public DateTime? StatusDate { get; set; }
        [Column] public DateTime? DateClosed { get; set; }
        [Column] public bool Opened { get; set; }
        [Column] public bool Motivate { get; set; }
        [Column] public bool WIP { get; set; }
        [Column] public bool Closed { get; set; }

        /// <summary>
        /// Lines belong to a case by equal CaseNumber strings, not by ID: a case whose CaseNumber
        /// is C1 gets every LegallyArmedLine with CaseNumber C1. The setter calls Assign, which
        /// replaces the set's contents while the field keeps the same EntitySet instance.
        /// </summary>
        [Association(Storage = "_LegallyArmedLines", ThisKey = "CaseNumber", OtherKey = "CaseNumber")]
        public EntitySet<LegallyArmedLine> LegallyArmedLines { get { return this._LegallyArmedLines; } set { this._LegallyArmedLines.Assign(value); } }
    }

    [Table(Name = "dbo.LegallyArmedLine")]
    public partial class LegallyArmedLine
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CaseNumber { get; set; }
        [Column] public string AppType { get; set; }
        [Column] public string Description { get; set; }
        [Column] public string FAType { get; set; }
        /// <summary>
        /// Total is nullable, so a line without an amount reads as null rather than 0.
        /// </summary>
        [Column] public double? Total { get; set; }
    }
}
