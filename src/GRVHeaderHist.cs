/*
 * Maps rows of dbo.GRVHeader onto plain objects for LINQ to SQL, one private field per column.
 * Loaded rows are written straight into the fields named by Storage. The properties give
 * application code read and write access, and each setter assigns only when the value differs. No
 * change events are raised and no key is declared, so instances carry values only and are not
 * tracked for saving. Nothing here declares an association, so any link to other tables is made in
 * queries.
 */
namespace MiraLin
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Without an IsPrimaryKey column, LINQ to SQL can query this table through the class but will
    /// not insert, update or delete rows with it.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GRVHeader")]
    public class GRVHeaderHist
    {
        
        private string _GRVNumber;

        private string _OrderNumber;

        private string _User;

        private System.Nullable<double> _Inclusive;

        private string _InvoiceNo;

        private System.Nullable<System.DateTime> _DeliveryDate;

        private System.Nullable<bool> _IsConsignment;

        private string _SupplierNumber;

        private string _SupplierName;

        private string _Type;

        public GRVHeaderHist()
        {
        }

        /// <summary>
        /// The same column name appears in the CCVHeader and GRVLine mappings. Matching rows across
        /// them is left to queries, since no AssociationAttribute links these classes.
        /// </summary>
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
                    this._OrderNumber = value;
                }
            }
        }

        /// <summary>
        /// User is a reserved word in T-SQL, so the column name is bracketed to keep the generated
        /// SQL valid. The property itself is still called User.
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
                    this._User = value;
                }
            }
        }

        /// <summary>
        /// A SQL Float column maps to a nullable double, so a NULL value loads as null instead of
        /// 0.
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
                    this._Inclusive = value;
                }
            }
        }

        /// <summary>
        /// Limited to 20 characters by the column type. Nothing in this setter trims or checks the
        /// length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InvoiceNo", DbType="NVarChar(20)")]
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
                    this._InvoiceNo = value;
                }
            }
        }

        /// <summary>
        /// A NULL delivery date loads as null. Comparing null with any date in the setter counts as
        /// a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> DeliveryDate
        {
            get
            {
                return this._DeliveryDate;
            }
            set
            {
                if ((this._DeliveryDate != value))
                {
                    this._DeliveryDate = value;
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

        /// <summary>
        /// 50 characters here, while CCVHeader declares its SupplierNumber with 20. Values copied
        /// from this column into that one may not fit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SupplierNumber", DbType="NVarChar(50)")]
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

        /// <summary>
        /// Within this class the simple name Type refers to this property, so code here must write
        /// System.Type to mean the framework type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="NVarChar(50)")]
        public string Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                // String != compares by value, so reassigning identical text does nothing.
                if ((this._Type != value))
                {
                    this._Type = value;
                }
            }
        }
    }
}
