/*
 * Maps rows of dbo.CCVHeader onto plain objects for LINQ to SQL queries, one private field per
 * column with a property in front of it. When a row is read, LINQ to SQL fills the fields named in
 * each Storage setting directly. Application code then reads or assigns through the properties.
 * Setters assign only when the new value differs and raise no change notifications. Processed is
 * the one property whose type differs from its field: a nullable bit column is exposed as a plain
 * bool.
 */
namespace MiraLin
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// No column here is flagged IsPrimaryKey, so LINQ to SQL treats this type as read-only. Rows
    /// can be queried, but a DataContext will not insert, update or delete them through this class.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CCVHeader")]
    public class CCVHeaderHist
    {
        
        private string _CCVNumber;

        private string _GRVNumber;

        private string _CCVType;

        private string _SupInvNumber;

        /// <summary>
        /// Nullable so that a NULL DateTime column arrives as null rather than failing to load into
        /// a non-nullable DateTime.
        /// </summary>
        private System.Nullable<System.DateTime> _CCVDate;

        private string _SupplierNumber;

        private string _SupplierName;

        /// <summary>
        /// SQL Float is an 8-byte floating value, so it maps to double; NULL in the column becomes
        /// null here.
        /// </summary>
        private System.Nullable<double> _Inclusive;

        private System.Nullable<bool> _IsConsignment;

        private string _PONumber;

        /// <summary>
        /// Keeps all three states of the bit column (true, false, NULL), even though the Processed
        /// property exposes only two of them.
        /// </summary>
        private System.Nullable<bool> _Processed;

        public CCVHeaderHist()
        {
        }

        /// <summary>
        /// Storage names the field that LINQ to SQL writes when it loads a row, so loaded values
        /// bypass this setter entirely.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVNumber", DbType="NVarChar(50)")]
        public string CCVNumber
        {
            get
            {
                return this._CCVNumber;
            }
            set
            {
                // String != compares contents, so assigning an equal string (or null over null)
                // leaves the field untouched.
                if ((this._CCVNumber != value))
                {
                    this._CCVNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVNumber", DbType="NVarChar(50)")]
        public string GRVNumber
        {
            get
            {
                return this._GRVNumber;
            }
            set
            {
                if ((this._GRVNumber != value))
                {
                    this._GRVNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVType", DbType="NVarChar(50)")]
        public string CCVType
        {
            get
            {
                return this._CCVType;
            }
            set
            {
                if ((this._CCVType != value))
                {
                    this._CCVType = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupInvNumber", DbType="NVarChar(50)")]
        public string SupInvNumber
        {
            get
            {
                return this._SupInvNumber;
            }
            set
            {
                if ((this._SupInvNumber != value))
                {
                    this._SupInvNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CCVDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> CCVDate
        {
            get
            {
                return this._CCVDate;
            }
            set
            {
                // Lifted comparison on DateTime?: null against null counts as equal, while null
                // against any date counts as a change.
                if ((this._CCVDate != value))
                {
                    this._CCVDate = value;
                }
            }
        }

        /// <summary>
        /// The column allows 20 characters here, against 50 for the same-named column in
        /// dbo.GRVHeader. This setter does not check length.
        /// </summary>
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
                    this._Inclusive = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsConsignment", DbType="Bit")]
        public System.Nullable<bool> IsConsignment
        {
            get
            {
                return this._IsConsignment;
            }
            set
            {
                if ((this._IsConsignment != value))
                {
                    this._IsConsignment = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PONumber", DbType="NVarChar(50)")]
        public string PONumber
        {
            get
            {
                return this._PONumber;
            }
            set
            {
                if ((this._PONumber != value))
                {
                    this._PONumber = value;
                }
            }
        }

        /// <summary>
        /// Reads through GetValueOrDefault, so a NULL column reads as false, and callers cannot
        /// tell NULL apart from a stored false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Bit")]
        public bool Processed
        {
            get
            {
                return this._Processed.GetValueOrDefault();
            }
            set
            {
                // value is lifted to bool? for the comparison. With a NULL field, null != false is
                // true, so assigning false replaces the null with false.
                if ((this._Processed != value))
                {
                    this._Processed = value;
                }
            }
        }
    }
}
