/*
 * Maps each row of the BranchCredits table to one object that LINQ to SQL can load, track and
 * write back; no associations to other entities are mapped here. Each column has a private field
 * named in the Storage setting, so the framework fills that field directly when it reads rows and
 * no events fire on load. Each public setter does nothing when the value is unchanged, and
 * otherwise raises PropertyChanging, assigns the field and raises PropertyChanged with the
 * property name, which lets a DataContext record the original values before the first edit.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MiraLin
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.BranchCredits")]
    public class BranchCredit : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared argument with an empty property name is reused for every PropertyChanging
        /// call on every instance, so no allocation happens per change; the event only has to say
        /// that something is about to change, not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Holds 0 on a new object; after an insert, AutoSync.OnInsert writes the
        /// database-generated identity back into this field.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Nullable because the BranchID column allows NULL, and no association to a branch entity
        /// is mapped for it in this class.
        /// </summary>
        private System.Nullable<int> _BranchID;

        private string _BranchName;

        /// <summary>
        /// A null TotalCredit stays distinct from 0.0, because the Float column and this double?
        /// both allow a missing value.
        /// </summary>
        private System.Nullable<double> _TotalCredit;

        private System.Nullable<double> _CreditCost;

        private System.Nullable<System.DateTime> _CreditNoteDate;

        private System.Nullable<bool> _IsWholesale;

        private string _Salesman;

        private string _Warehouse;

        private string _ItemCode;

        private string _InvGroup;

        private string _InvType;

        private string _InvBrand;

        private string _CreditNoteNumber;

        private string _CustomerNumber;

        private string _InvoiceNumber;

        /// <summary>
        /// TAX is the only non-nullable number in this class, so a new object holds 0.0 here and
        /// inserts 0 unless the caller sets it.
        /// </summary>
        private double _TAX;

        public BranchCredit()
        {
        }

        /// <summary>
        /// The column is database-generated, so the framework supplies the key on insert rather
        /// than sending this value; setting ID by hand still raises both change events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // This guard means assigning the current value raises no events, so the object is
                // not marked as modified.
                if ((this._ID != value))
                {
                    // PropertyChanging has to come before the assignment, so a listener still sees
                    // the old value in the field when it is told.
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int")]
        public System.Nullable<int> BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                // The lifted comparison on int? treats null and null as equal, so nothing is
                // raised, but treats null and 5 as different, so both clearing a value and setting
                // a cleared one notify.
                if ((this._BranchID != value))
                {
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchName", DbType = "NVarChar(50)")]
        public string BranchName
        {
            get
            {
                return this._BranchName;
            }
            set
            {
                // String != compares content ordinally, so an equal but separate string raises
                // nothing, while changing "North" to "NORTH" does notify.
                if ((this._BranchName != value))
                {
                    this.SendPropertyChanging();
                    this._BranchName = value;
                    this.SendPropertyChanged("BranchName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TotalCredit", DbType = "Float")]
        public System.Nullable<double> TotalCredit
        {
            get
            {
                return this._TotalCredit;
            }
            set
            {
                // NaN never equals itself, so assigning NaN when the field already holds NaN still
                // passes this guard and raises both events.
                if ((this._TotalCredit != value))
                {
                    this.SendPropertyChanging();
                    this._TotalCredit = value;
                    this.SendPropertyChanged("TotalCredit");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditCost", DbType = "Float")]
        public System.Nullable<double> CreditCost
        {
            get
            {
                return this._CreditCost;
            }
            set
            {
                if ((this._CreditCost != value))
                {
                    this.SendPropertyChanging();
                    this._CreditCost = value;
                    this.SendPropertyChanged("CreditCost");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditNoteDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CreditNoteDate
        {
            get
            {
                return this._CreditNoteDate;
            }
            set
            {
                // DateTime equality compares only ticks, so a value with the same ticks but a
                // different Kind counts as unchanged and raises no events.
                if ((this._CreditNoteDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreditNoteDate = value;
                    this.SendPropertyChanged("CreditNoteDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsWholesale", DbType = "Bit")]
        public System.Nullable<bool> IsWholesale
        {
            get
            {
                return this._IsWholesale;
            }
            set
            {
                if ((this._IsWholesale != value))
                {
                    this.SendPropertyChanging();
                    this._IsWholesale = value;
                    this.SendPropertyChanged("IsWholesale");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Salesman", DbType = "NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._Salesman = value;
                    this.SendPropertyChanged("Salesman");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Warehouse", DbType = "NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._Warehouse = value;
                    this.SendPropertyChanged("Warehouse");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemCode", DbType = "NVarChar(50)")]
        public string ItemCode
        {
            get
            {
                return this._ItemCode;
            }
            set
            {
                if ((this._ItemCode != value))
                {
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvGroup", DbType = "NVarChar(50)")]
        public string InvGroup
        {
            get
            {
                return this._InvGroup;
            }
            set
            {
                if ((this._InvGroup != value))
                {
                    this.SendPropertyChanging();
                    this._InvGroup = value;
                    this.SendPropertyChanged("InvGroup");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvType", DbType = "NVarChar(50)")]
        public string InvType
        {
            get
            {
                return this._InvType;
            }
            set
            {
                if ((this._InvType != value))
                {
                    this.SendPropertyChanging();
                    this._InvType = value;
                    this.SendPropertyChanged("InvType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvBrand", DbType = "NVarChar(50)")]
        public string InvBrand
        {
            get
            {
                return this._InvBrand;
            }
            set
            {
                if ((this._InvBrand != value))
                {
                    this.SendPropertyChanging();
                    this._InvBrand = value;
                    this.SendPropertyChanged("InvBrand");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false marks the column as required in the mapping; the setter itself stores
        /// null without complaint.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreditNoteNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._CreditNoteNumber = value;
                    this.SendPropertyChanged("CreditNoteNumber");
                }
            }
        }

        /// <summary>
        /// Like CreditNoteNumber, this is required in the mapping but is not checked by the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._CustomerNumber = value;
                    this.SendPropertyChanged("CustomerNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InvoiceNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
                    this.SendPropertyChanging();
                    this._InvoiceNumber = value;
                    this.SendPropertyChanged("InvoiceNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TAX", DbType = "Float NOT NULL")]
        public double TAX
        {
            get
            {
                return this._TAX;
            }
            set
            {
                // A plain double comparison: setting 0.0 on a new object matches the default and
                // raises nothing.
                if ((this._TAX != value))
                {
                    this.SendPropertyChanging();
                    this._TAX = value;
                    this.SendPropertyChanged("TAX");
                }
            }
        }

        /// <summary>
        /// A DataContext that tracks this object subscribes here; with no subscribers, the Send
        /// methods below do nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips the call when nothing is attached; otherwise the shared empty-name
        /// argument is passed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new argument is built on each call because, unlike the changing event, it carries the
        /// exact property name, such as "TAX", so listeners can tell which value changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
