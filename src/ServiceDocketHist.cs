/*
 * Maps rows of dbo.ServiceDocket onto plain objects that LINQ to SQL fills on query through the
 * Storage fields. Properties pass values straight through, and setters assign only on a changed
 * value with no notifications. No column is marked as a key, so the type serves for reading rows,
 * not for saving them. Dates are mixed: RequestDate is a nullable DateTime, while ReturnedDate is
 * held as text.
 */
namespace MiraLin
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    /// <summary>
    /// With no IsPrimaryKey member, LINQ to SQL will not insert, update or delete rows through this
    /// class.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ServiceDocket")]
    public class ServiceDocketHist
    {
        
        private string _ServiceDocketNumber;
        
        private string _SupplierNumber;
        
        private string _SupplierName;
        
        private string _CustomerName;
        
        /// <summary>
        /// A NULL request date loads as null, not as a default DateTime.
        /// </summary>
        private System.Nullable<System.DateTime> _RequestDate;
        
        private string _JobNumber;
        
        private string _UserName;
        
        private string _InvoiceNumber;
        
        /// <summary>
        /// Held as a string because the column is NVarChar(30). No code here parses it or checks
        /// that it holds a date.
        /// </summary>
        private string _ReturnedDate;
        
        /// <summary>
        /// A plain bool because the column is Bit NOT NULL. A new instance starts as false.
        /// </summary>
        private bool _Closed;

        public ServiceDocketHist()
        {
        }

        /// <summary>
        /// Up to 30 characters by the column type. This setter neither trims nor checks length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServiceDocketNumber", DbType="NVarChar(30)")]
        public string ServiceDocketNumber
        {
            get
            {
                return this._ServiceDocketNumber;
            }
            set
            {
                // String != compares contents, so an equal value leaves the field as it is.
                if ((this._ServiceDocketNumber != value))
                {
                    this._ServiceDocketNumber = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(20)")]
        public string SupplierNumber
        {
            get
            {
                return this._SupplierNumber;
            }
            set
            {
                if ((this._SupplierNumber != value))
                {
                    this._SupplierNumber = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierName", DbType="NVarChar(MAX)")]
        public string SupplierName
        {
            get
            {
                return this._SupplierName;
            }
            set
            {
                if ((this._SupplierName != value))
                {
                    this._SupplierName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(50)")]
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
                    this._CustomerName = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> RequestDate
        {
            get
            {
                return this._RequestDate;
            }
            set
            {
                // Lifted DateTime? comparison: null against a date is a change, null against null
                // is not.
                if ((this._RequestDate != value))
                {
                    this._RequestDate = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobNumber", DbType="NVarChar(30)")]
        public string JobNumber
        {
            get
            {
                return this._JobNumber;
            }
            set
            {
                if ((this._JobNumber != value))
                {
                    this._JobNumber = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(30)")]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this._UserName = value;
                }
            }
        }
        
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
                    this._InvoiceNumber = value;
                }
            }
        }
        
        /// <summary>
        /// Any text up to 30 characters fits the column. Callers must convert it themselves to use
        /// it as a date.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnedDate", DbType="NVarChar(30)")]
        public string ReturnedDate
        {
            get
            {
                return this._ReturnedDate;
            }
            set
            {
                if ((this._ReturnedDate != value))
                {
                    this._ReturnedDate = value;
                }
            }
        }
        
        /// <summary>
        /// Non-nullable, so every loaded row supplies a definite true or false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Closed", DbType="Bit NOT NULL")]
        public bool Closed
        {
            get
            {
                return this._Closed;
            }
            set
            {
                // A plain bool comparison, so the field is written only when the flag actually
                // flips.
                if ((this._Closed != value))
                {
                    this._Closed = value;
                }
            }
        }
    }
}
