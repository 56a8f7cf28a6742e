/*
 * Maps a SQL Server database onto LINQ to SQL: HistoryDCDataContext holds the connection and
 * exposes one queryable Table<T> per entity type, and the four entity classes in this file
 * describe quote, invoice, credit note and training rows column by column. A query built on a
 * property such as CustInvoiceHists is translated to SQL from the Table and Column attributes, and
 * each row read back is written into the matching class through the private field named in
 * Storage. Every property setter follows one pattern: compare, call the Changing hook with the new
 * value, store, then call the Changed hook. All hooks are optional partial methods. No column in
 * these four classes is marked IsPrimaryKey, so under the attribute mapping LINQ to SQL can query
 * their rows but refuses to insert, update or delete them through this context.
 */
#pragma warning disable 1591

namespace MiraLin {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="NewDataSQL")]
	public partial class HistoryDCDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One attribute-based mapping source, held statically and passed on by the first three
		/// constructors, so the meta-model that LINQ to SQL derives from the Table and Column
		/// attributes is built once and reused by every context created through them instead of
		/// being rebuilt per instance.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

    #region Extensibility Method Definitions

    /// <summary>
    /// Optional hook run at the end of every constructor; if no other part of this partial class
    /// supplies a body, the call does nothing, so extra setup can be added there without editing
    /// this class.
    /// </summary>
    partial void OnCreated();
    #endregion
		
		/// <summary>
		/// Reads the connection string from the application settings entry
		/// NewDataSQLConnectionString, so this overload needs that setting to be present and valid
		/// at run time; the connection is opened only when a query or submit first needs it.
		/// </summary>
		public HistoryDCDataContext() : 
				base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Takes a connection string or database file path, as DataContext accepts for its string
		/// argument, and keeps the shared static mapping.
		/// </summary>
		public HistoryDCDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Uses a connection object the caller already holds, again with the shared static mapping.
		/// </summary>
		public HistoryDCDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The parameter named mappingSource hides the static field here, so the caller's mapping
		/// (an XmlMappingSource, for example) is used instead, and the Table and Column attributes
		/// in this file then no longer decide the SQL.
		/// </summary>
		public HistoryDCDataContext(string connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Same hiding of the static field as the overload above: both the connection and the
		/// mapping come from the caller.
		/// </summary>
		public HistoryDCDataContext(System.Data.IDbConnection connection, MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Each table property calls GetTable on every access; DataContext returns the same
		/// Table&lt;T&gt; per type within one context, and nothing runs against the database until
		/// a query built on it is enumerated.
		/// </summary>
		public System.Data.Linq.Table<CustQuoteHist> CustQuoteHists
		{
			get
			{
				return this.GetTable<CustQuoteHist>();
			}
		}
		
		public System.Data.Linq.Table<CustInvoiceHist> CustInvoiceHists
		{
			get
			{
				return this.GetTable<CustInvoiceHist>();
			}
		}
		
		public System.Data.Linq.Table<CustCreditNoteHist> CustCreditNoteHists
		{
			get
			{
				return this.GetTable<CustCreditNoteHist>();
			}
		}
		
		public System.Data.Linq.Table<TrainingHistory> TrainingHistories
		{
			get
			{
				return this.GetTable<TrainingHistory>();
			}
		}

		public System.Data.Linq.Table<CustomerCommunicationHist> CustomerCommunicationHists
		{
			get
			{
				return this.GetTable<CustomerCommunicationHist>();
			}
		}
		public System.Data.Linq.Table<JobCardProductHist> JobCardProductHists
		{
			get
			{
				return this.GetTable<JobCardProductHist>();
			}
		}
		
		public System.Data.Linq.Table<CustBackOrderHist> CustBackOrderHists
		{
			get
			{
				return this.GetTable<CustBackOrderHist>();
			}
		}
		
		public System.Data.Linq.Table<TaskHistory> TaskHistories
		{
			get
			{
				return this.GetTable<TaskHistory>();
			}
		}
		
		public System.Data.Linq.Table<LegalyArmed> LegalyArmeds
		{
			get
			{
				return this.GetTable<LegalyArmed>();
			}
		}
		
		public System.Data.Linq.Table<LegallyArmedLine> LegallyArmedLines
		{
			get
			{
				return this.GetTable<LegallyArmedLine>();
			}
		}
		
		public System.Data.Linq.Table<OrderHeaderHist> OrderHeaderHists
		{
			get
			{
				return this.GetTable<OrderHeaderHist>();
			}
		}
		
		public System.Data.Linq.Table<OrderLineHist> OrderLineHists
		{
			get
			{
				return this.GetTable<OrderLineHist>();
			}
		}
		
		public System.Data.Linq.Table<GRVHeaderHist> GRVHeaderHists
		{
			get
			{
				return this.GetTable<GRVHeaderHist>();
			}
		}
		
		public System.Data.Linq.Table<GRVLineHist> GRVLineHists
		{
			get
			{
				return this.GetTable<GRVLineHist>();
			}
		}
		
		public System.Data.Linq.Table<CCVHeaderHist> CCVHeaderHists
		{
			get
			{
				return this.GetTable<CCVHeaderHist>();
			}
		}
		
		public System.Data.Linq.Table<ServiceDocketHist> ServiceDocketHists
		{
			get
			{
				return this.GetTable<ServiceDocketHist>();
			}
		}
		
		public System.Data.Linq.Table<SupplierCommunicationHist> SupplierCommunicationHists
		{
			get
			{
				return this.GetTable<SupplierCommunicationHist>();
			}
		}
		
		public System.Data.Linq.Table<JobCardHist> JobCardHists
		{
			get
			{
				return this.GetTable<JobCardHist>();
			}
		}
		
		public System.Data.Linq.Table<JobCardFirearm> JobCardFirearms
		{
			get
			{
				return this.GetTable<JobCardFirearm>();
			}
		}
		
		public System.Data.Linq.Table<JobCardGeneralRepair> JobCardGeneralRepairs
		{
			get
			{
				return this.GetTable<JobCardGeneralRepair>();
			}
		}
		
		public System.Data.Linq.Table<TransfersIBTHeaderHist> TransfersIBTHeaderHists
		{
			get
			{
				return this.GetTable<TransfersIBTHeaderHist>();
			}
		}
		
		public System.Data.Linq.Table<TransfersIBTLineHist> TransfersIBTLineHists
		{
			get
			{
				return this.GetTable<TransfersIBTLineHist>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.QuoteHeader")]
	public partial class CustQuoteHist
	{
		
		/// <summary>
		/// LINQ to SQL fills these fields directly when reading rows, because each Column attribute
		/// names one through Storage; loading a row therefore skips the setters and none of the
		/// Changing or Changed hooks run.
		/// </summary>
		private string _QuoteNumber;
		
		private string _OrderNumber;
		
		private string _User;
		
		private System.Nullable<System.DateTime> _QuoteDate;
		
		private string _CustomerNumber;
		
		private System.Nullable<float> _Inclusive;
		
		private bool _TransactionClosed;
		
		private bool _Accepted;
		
		private bool _Invoiced;
		
		private string _InvoiceNumber;

    #region Extensibility Method Definitions
    /// <summary>
    /// OnCreated runs from the constructor; each OnXChanging receives the incoming value while the
    /// field still holds the old one, and OnXChanged runs after the store, so a handler needing
    /// both old and new values must read the field during Changing.
    /// </summary>
    partial void OnCreated();
    partial void OnQuoteNumberChanging(string value);
    partial void OnQuoteNumberChanged();
    partial void OnOrderNumberChanging(string value);
    partial void OnOrderNumberChanged();
    partial void OnUserChanging(string value);
    partial void OnUserChanged();
    partial void OnQuoteDateChanging(System.Nullable<System.DateTime> value);
    partial void OnQuoteDateChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnInclusiveChanging(System.Nullable<float> value);
    partial void OnInclusiveChanged();
    partial void OnTransactionClosedChanging(bool value);
    partial void OnTransactionClosedChanged();
    partial void OnAcceptedChanging(bool value);
    partial void OnAcceptedChanged();
    partial void OnInvoicedChanging(bool value);
    partial void OnInvoicedChanged();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    #endregion

		/// <summary>
		/// Only the OnCreated hook runs; fields keep language defaults, so the three Bit NOT NULL
		/// flags start false and every string or nullable column starts null.
		/// </summary>
		public CustQuoteHist()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteNumber", DbType="NVarChar(50)")]
		public string QuoteNumber
		{
			get
			{
				return this._QuoteNumber;
			}
			set
			{
				// The hooks run only on a real change: string != compares text, so assigning an
				// equal string from another instance does nothing, and assigning null to a field
				// that is already null is also skipped.
				if ((this._QuoteNumber != value))
				{
					OnQuoteNumberChanging(value);
					this._QuoteNumber = value;
					OnQuoteNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="NVarChar(50)")]
		public string OrderNumber
		{
			get
			{
				return this._OrderNumber;
			}
			set
			{
				if ((this._OrderNumber != value))
				{
					OnOrderNumberChanging(value);
					this._OrderNumber = value;
					OnOrderNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// The column name is bracketed because USER is a reserved word in T-SQL; the brackets make
		/// the generated SQL refer to this column and not to the built-in function.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					OnUserChanging(value);
					this._User = value;
					OnUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuoteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> QuoteDate
		{
			get
			{
				return this._QuoteDate;
			}
			set
			{
				// The nullable comparison is lifted: null against null counts as equal and skips
				// the hooks, while null against any date counts as a change and runs them.
				if ((this._QuoteDate != value))
				{
					OnQuoteDateChanging(value);
					this._QuoteDate = value;
					OnQuoteDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					OnCustomerNumberChanging(value);
					this._CustomerNumber = value;
					OnCustomerNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Real is a 4-byte float, so amounts keep about seven significant digits: 12345.67 is held
		/// as the nearest float, 12345.669921875, and above 131072 the gap between neighbouring
		/// floats (0.015625) is wider than one cent. Invoices map the same column as Decimal(18,2)
		/// and credit notes as 8-byte Float.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Real")]
		public System.Nullable<float> Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					OnInclusiveChanging(value);
					this._Inclusive = value;
					OnInclusiveChanged();
				}
			}
		}

		/// <summary>
		/// Bit NOT NULL maps to a plain bool, so none of the three such flags in this class can
		/// hold a database null, and a new instance reports false until one is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit NOT NULL")]
		public bool TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					OnTransactionClosedChanging(value);
					this._TransactionClosed = value;
					OnTransactionClosedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Accepted", DbType="Bit NOT NULL")]
		public bool Accepted
		{
			get
			{
				return this._Accepted;
			}
			set
			{
				if ((this._Accepted != value))
				{
					OnAcceptedChanging(value);
					this._Accepted = value;
					OnAcceptedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invoiced", DbType="Bit NOT NULL")]
		public bool Invoiced
		{
			get
			{
				return this._Invoiced;
			}
			set
			{
				if ((this._Invoiced != value))
				{
					OnInvoicedChanging(value);
					this._Invoiced = value;
					OnInvoicedChanged();
				}
			}
		}
		
		/// <summary>
		/// Quotes allow 30 characters for InvoiceNumber, while the invoice table's own
		/// InvoiceNumber is mapped as NVarChar(50), so a 40-character invoice number fits the
		/// invoice row but not this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(30)")]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					OnInvoiceNumberChanging(value);
					this._InvoiceNumber = value;
					OnInvoiceNumberChanged();
				}
			}
		}

    }
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceHeader")]
	public partial class CustInvoiceHist
	{
		
		private string _InvoiceNumber;
		
		private System.Nullable<System.DateTime> _InvoiceDate;
		
		private string _PaymentType;
		
		private string _CustomerNumber;
		
		private string _CustomerName;
		
		private System.Nullable<decimal> _Inclusive;
		
		private bool _TransactionClosed;
		
		private string _Warehouse;
		
		private string _Salesman;
		
		private System.Nullable<System.DateTime> _ClosedDate;
		
		private System.Nullable<bool> _Cancelled;
		
		private string _CancelledBy;
		
		private double _DiscountPerc;
		
		private System.Nullable<decimal> _VAT;
		
		private double _Rounding;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    partial void OnInvoiceDateChanging(System.Nullable<System.DateTime> value);
    partial void OnInvoiceDateChanged();
    partial void OnPaymentTypeChanging(string value);
    partial void OnPaymentTypeChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnCustomerNameChanging(string value);
    partial void OnCustomerNameChanged();
    partial void OnInclusiveChanging(System.Nullable<decimal> value);
    partial void OnInclusiveChanged();
    partial void OnTransactionClosedChanging(bool value);
    partial void OnTransactionClosedChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnSalesmanChanging(string value);
    partial void OnSalesmanChanged();
    partial void OnClosedDateChanging(System.Nullable<System.DateTime> value);
    partial void OnClosedDateChanged();
    partial void OnCancelledChanging(System.Nullable<bool> value);
    partial void OnCancelledChanged();
    partial void OnCancelledByChanging(string value);
    partial void OnCancelledByChanged();
    partial void OnDiscountPercChanging(double value);
    partial void OnDiscountPercChanged();
    partial void OnVATChanging(System.Nullable<decimal> value);
    partial void OnVATChanged();
    partial void OnRoundingChanging(double value);
    partial void OnRoundingChanged();
    #endregion
		
		public CustInvoiceHist()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50)")]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					OnInvoiceNumberChanging(value);
					this._InvoiceNumber = value;
					OnInvoiceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InvoiceDate
		{
			get
			{
				return this._InvoiceDate;
			}
			set
			{
				if ((this._InvoiceDate != value))
				{
					OnInvoiceDateChanging(value);
					this._InvoiceDate = value;
					OnInvoiceDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentType", DbType="NVarChar(50)")]
		public string PaymentType
		{
			get
			{
				return this._PaymentType;
			}
			set
			{
				if ((this._PaymentType != value))
				{
					OnPaymentTypeChanging(value);
					this._PaymentType = value;
					OnPaymentTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					OnCustomerNumberChanging(value);
					this._CustomerNumber = value;
					OnCustomerNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// The only unbounded text column in this class; CustomerNumber beside it is limited to 20
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(MAX)")]
		public string CustomerName
		{
			get
			{
				return this._CustomerName;
			}
			set
			{
				if ((this._CustomerName != value))
				{
					OnCustomerNameChanging(value);
					this._CustomerName = value;
					OnCustomerNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Inclusive and VAT are decimal, matching Decimal(18,2): 16 digits before the point and 2
		/// after, so 9999999999999999.99 is the largest magnitude the column holds, and sums stay
		/// exact without the float rounding seen on quotes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					OnInclusiveChanging(value);
					this._Inclusive = value;
					OnInclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionClosed", DbType="Bit NOT NULL")]
		public bool TransactionClosed
		{
			get
			{
				return this._TransactionClosed;
			}
			set
			{
				if ((this._TransactionClosed != value))
				{
					OnTransactionClosedChanging(value);
					this._TransactionClosed = value;
					OnTransactionClosedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(30)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					OnWarehouseChanging(value);
					this._Warehouse = value;
					OnWarehouseChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesman", DbType="NVarChar(30)")]
		public string Salesman
		{
			get
			{
				return this._Salesman;
			}
			set
			{
				if ((this._Salesman != value))
				{
					OnSalesmanChanging(value);
					this._Salesman = value;
					OnSalesmanChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClosedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ClosedDate
		{
			get
			{
				return this._ClosedDate;
			}
			set
			{
				if ((this._ClosedDate != value))
				{
					OnClosedDateChanging(value);
					this._ClosedDate = value;
					OnClosedDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Cancelled is the only nullable flag in this class, so it has three states. In SQL a
		/// comparison such as Cancelled = 0 does not match NULL rows, so a query for rows that are
		/// not cancelled has to treat null separately from false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cancelled", DbType="Bit")]
		public System.Nullable<bool> Cancelled
		{
			get
			{
				return this._Cancelled;
			}
			set
			{
				if ((this._Cancelled != value))
				{
					OnCancelledChanging(value);
					this._Cancelled = value;
					OnCancelledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CancelledBy", DbType="NVarChar(50)")]
		public string CancelledBy
		{
			get
			{
				return this._CancelledBy;
			}
			set
			{
				if ((this._CancelledBy != value))
				{
					OnCancelledByChanging(value);
					this._CancelledBy = value;
					OnCancelledByChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountPerc", DbType="Float NOT NULL")]
		public double DiscountPerc
		{
			get
			{
				return this._DiscountPerc;
			}
			set
			{
				// DiscountPerc and Rounding are Float NOT NULL, stored as 8-byte doubles that
				// default to 0.0. Because != treats NaN as unequal to itself, assigning NaN over
				// NaN still runs both hooks.
				if ((this._DiscountPerc != value))
				{
					OnDiscountPercChanging(value);
					this._DiscountPerc = value;
					OnDiscountPercChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAT", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> VAT
		{
			get
			{
				return this._VAT;
			}
			set
			{
				if ((this._VAT != value))
				{
					OnVATChanging(value);
					this._VAT = value;
					OnVATChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rounding", DbType="Float NOT NULL")]
		public double Rounding
		{
			get
			{
				return this._Rounding;
			}
			set
			{
				if ((this._Rounding != value))
				{
					OnRoundingChanging(value);
					this._Rounding = value;
					OnRoundingChanged();
				}
			}
		}

    }
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CreditNoteHeader")]
	public partial class CustCreditNoteHist
	{
		
		private string _CreditNoteNumber;
		
		private string _InvoiceNumber;
		
		private string _User;
		
		private System.Nullable<System.DateTime> _CreditNoteDate;
		
		private string _CustomerNumber;
		
		private string _Warehouse;
		
		private System.Nullable<double> _Inclusive;
		
		private string _Salesman;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnCreditNoteNumberChanging(string value);
    partial void OnCreditNoteNumberChanged();
    partial void OnInvoiceNumberChanging(string value);
    partial void OnInvoiceNumberChanged();
    partial void OnUserChanging(string value);
    partial void OnUserChanged();
    partial void OnCreditNoteDateChanging(System.Nullable<System.DateTime> value);
    partial void OnCreditNoteDateChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnWarehouseChanging(string value);
    partial void OnWarehouseChanged();
    partial void OnInclusiveChanging(System.Nullable<double> value);
    partial void OnInclusiveChanged();
    partial void OnSalesmanChanging(string value);
    partial void OnSalesmanChanged();
    #endregion
		
		public CustCreditNoteHist()
		{
			OnCreated();
		}
		
		/// <summary>
		/// CanBeNull=false declares the column non-nullable to the mapping, which a string, being a
		/// reference type, cannot express by itself; of the string columns in these four classes
		/// only this one carries the setting.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNoteNumber", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CreditNoteNumber
		{
			get
			{
				return this._CreditNoteNumber;
			}
			set
			{
				if ((this._CreditNoteNumber != value))
				{
					OnCreditNoteNumberChanging(value);
					this._CreditNoteNumber = value;
					OnCreditNoteNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNumber", DbType="NVarChar(50)")]
		public string InvoiceNumber
		{
			get
			{
				return this._InvoiceNumber;
			}
			set
			{
				if ((this._InvoiceNumber != value))
				{
					OnInvoiceNumberChanging(value);
					this._InvoiceNumber = value;
					OnInvoiceNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Bracketed for the same reserved-word reason as the User column on quotes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[User]", Storage="_User", DbType="NVarChar(50)")]
		public string User
		{
			get
			{
				return this._User;
			}
			set
			{
				if ((this._User != value))
				{
					OnUserChanging(value);
					this._User = value;
					OnUserChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditNoteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CreditNoteDate
		{
			get
			{
				return this._CreditNoteDate;
			}
			set
			{
				if ((this._CreditNoteDate != value))
				{
					OnCreditNoteDateChanging(value);
					this._CreditNoteDate = value;
					OnCreditNoteDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Credit notes map CustomerNumber as NVarChar(50), but quotes, invoices and training map
		/// it as NVarChar(20), so a 25-character customer number fits here and in none of the
		/// others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(50)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					OnCustomerNumberChanging(value);
					this._CustomerNumber = value;
					OnCustomerNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(50)")]
		public string Warehouse
		{
			get
			{
				return this._Warehouse;
			}
			set
			{
				if ((this._Warehouse != value))
				{
					OnWarehouseChanging(value);
					this._Warehouse = value;
					OnWarehouseChanged();
				}
			}
		}
		
		/// <summary>
		/// Float maps to an 8-byte double here, unlike the 4-byte Real on quotes and the
		/// Decimal(18,2) on invoices, so comparing or adding Inclusive across these tables mixes
		/// three numeric types.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inclusive", DbType="Float")]
		public System.Nullable<double> Inclusive
		{
			get
			{
				return this._Inclusive;
			}
			set
			{
				if ((this._Inclusive != value))
				{
					OnInclusiveChanging(value);
					this._Inclusive = value;
					OnInclusiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Salesman", DbType="NVarChar(50)")]
		public string Salesman
		{
			get
			{
				return this._Salesman;
			}
			set
			{
				if ((this._Salesman != value))
				{
					OnSalesmanChanging(value);
					this._Salesman = value;
					OnSalesmanChanged();
				}
			}
		}

    }
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Training")]
	public partial class TrainingHistory
	{
		
		/// <summary>
		/// Every training column is text; none is mapped as a number, date or flag.
		/// </summary>
		private string _BookNumber;
		
		private string _CustomerNumber;
		
		private string _IDNumber;
		
		private string _Student;
		
		private string _TCDate;
		
		private string _InvoiceNo;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnBookNumberChanging(string value);
    partial void OnBookNumberChanged();
    partial void OnCustomerNumberChanging(string value);
    partial void OnCustomerNumberChanged();
    partial void OnIDNumberChanging(string value);
    partial void OnIDNumberChanged();
    partial void OnStudentChanging(string value);
    partial void OnStudentChanged();
    partial void OnTCDateChanging(string value);
    partial void OnTCDateChanged();
    partial void OnInvoiceNoChanging(string value);
    partial void OnInvoiceNoChanged();
    #endregion

		public TrainingHistory()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookNumber", DbType="NVarChar(50)")]
		public string BookNumber
		{
			get
			{
				return this._BookNumber;
			}
			set
			{
				if ((this._BookNumber != value))
				{
					OnBookNumberChanging(value);
					this._BookNumber = value;
					OnBookNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNumber", DbType="NVarChar(20)")]
		public string CustomerNumber
		{
			get
			{
				return this._CustomerNumber;
			}
			set
			{
				if ((this._CustomerNumber != value))
				{
					OnCustomerNumberChanging(value);
					this._CustomerNumber = value;
					OnCustomerNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDNumber", DbType="NVarChar(50)")]
		public string IDNumber
		{
			get
			{
				return this._IDNumber;
			}
			set
			{
				if ((this._IDNumber != value))
				{
					OnIDNumberChanging(value);
					this._IDNumber = value;
					OnIDNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Student", DbType="NVarChar(40)")]
		public string Student
		{
			get
			{
				return this._Student;
			}
			set
			{
				if ((this._Student != value))
				{
					OnStudentChanging(value);
					this._Student = value;
					OnStudentChanged();
				}
			}
		}
		
		/// <summary>
		/// TCDate is NVarChar, not DateTime, so queries order and compare it as text: a value
		/// starting with "10" sorts before one starting with "9", because the character '1' comes
		/// before '9'.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TCDate", DbType="NVarChar(50)")]
		public string TCDate
		{
			get
			{
				return this._TCDate;
			}
			set
			{
				if ((this._TCDate != value))
				{
					OnTCDateChanging(value);
					this._TCDate = value;
					OnTCDateChanged();
				}
			}
		}
		
		/// <summary>
		/// The mapping defines no association between InvoiceNo and the invoice table's
		/// InvoiceNumber, so any join between them has to be written in the query.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNo", DbType="NVarChar(50)")]
		public string InvoiceNo
		{
			get
			{
				return this._InvoiceNo;
			}
			set
			{
				if ((this._InvoiceNo != value))
				{
					OnInvoiceNoChanging(value);
					this._InvoiceNo = value;
					OnInvoiceNoChanged();
				}
			}
		}

	}
}
#pragma warning restore 1591
