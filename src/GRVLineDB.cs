/*
 * Maps each row of the GRVLines table, one received line per supplier document, to an object LINQ
 * to SQL can track; no associations are mapped, so BranchID and BranchName are plain columns. LINQ
 * to SQL fills the private fields directly on load, and each public setter raises PropertyChanging
 * and then PropertyChanged only when the value actually differs. Most text columns are
 * NVarChar(MAX) and required, while SupplierNumber, GRVNumber and BranchName are short nullable
 * columns.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MiraLin
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.GRVLines")]
    public class GRVLineDB : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One empty-name argument shared by all instances; PropertyChanging does not say which
        /// property is changing, so no per-call allocation is needed.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Stays 0 until insert; AutoSync.OnInsert then copies the generated identity into this
        /// field.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Nullable, and no branch association is mapped here, so a line can exist without a branch
        /// number.
        /// </summary>
        private System.Nullable<int> _BranchID;

        private string _SupplierNumber;

        /// <summary>
        /// Nullable, so a line without a GRV date keeps null rather than DateTime.MinValue.
        /// </summary>
        private System.Nullable<System.DateTime> _GRVDate;

        private string _GRVNumber;

        private string _PartNumber;

        private string _Description;

        private double _Qty;

        private double _Price;

        /// <summary>
        /// Total is stored, not derived: setting Qty or Price leaves it unchanged. For example, Qty
        /// 3 and Price 12.5 need Total set to 37.5 separately.
        /// </summary>
        private double _Total;

        private string _Warehouse;

        private string _InventoryGroup;

        private string _InventoryType;

        private string _InventoryBrand;

        private string _BranchName;

        public GRVLineDB()
        {
        }

        /// <summary>
        /// Because the column is database-generated, inserts let the database assign the key, and a
        /// hand-set ID is not sent.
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
                // Skipping equal values keeps an unchanged line from being marked as modified.
                if ((this._ID != value))
                {
                    // The changing event is raised while the old ID is still in the field, so a
                    // tracker can copy the original state first.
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
                // Lifted int? comparison: null to null raises nothing, while null to any number
                // raises both events.
                if ((this._BranchID != value))
                {
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SupplierNumber", DbType = "NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._SupplierNumber = value;
                    this.SendPropertyChanged("SupplierNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> GRVDate
        {
            get
            {
                return this._GRVDate;
            }
            set
            {
                // DateTime? equality compares ticks only, so an identical instant with a different
                // Kind raises no events.
                if ((this._GRVDate != value))
                {
                    this.SendPropertyChanging();
                    this._GRVDate = value;
                    this.SendPropertyChanged("GRVDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GRVNumber", DbType = "NVarChar(50)")]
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
                    this.SendPropertyChanging();
                    this._GRVNumber = value;
                    this.SendPropertyChanged("GRVNumber");
                }
            }
        }

        /// <summary>
        /// The mapping marks this column as required, but the setter itself accepts null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PartNumber", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string PartNumber
        {
            get
            {
                return this._PartNumber;
            }
            set
            {
                if ((this._PartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._PartNumber = value;
                    this.SendPropertyChanged("PartNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Qty", DbType = "Float NOT NULL")]
        public double Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                // A double NaN never equals itself, so reassigning NaN always passes this guard
                // and raises both events.
                if ((this._Qty != value))
                {
                    this.SendPropertyChanging();
                    this._Qty = value;
                    this.SendPropertyChanged("Qty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Price", DbType = "Float NOT NULL")]
        public double Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                if ((this._Price != value))
                {
                    this.SendPropertyChanging();
                    this._Price = value;
                    this.SendPropertyChanged("Price");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Total", DbType = "Float NOT NULL")]
        public double Total
        {
            get
            {
                return this._Total;
            }
            set
            {
                if ((this._Total != value))
                {
                    this.SendPropertyChanging();
                    this._Total = value;
                    this.SendPropertyChanged("Total");
                }
            }
        }

        /// <summary>
        /// Required in the mapping, unlike BranchName below, which allows NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Warehouse", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryGroup", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string InventoryGroup
        {
            get
            {
                return this._InventoryGroup;
            }
            set
            {
                if ((this._InventoryGroup != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryGroup = value;
                    this.SendPropertyChanged("InventoryGroup");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryType", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string InventoryType
        {
            get
            {
                return this._InventoryType;
            }
            set
            {
                if ((this._InventoryType != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryType = value;
                    this.SendPropertyChanged("InventoryType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_InventoryBrand", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
        public string InventoryBrand
        {
            get
            {
                return this._InventoryBrand;
            }
            set
            {
                if ((this._InventoryBrand != value))
                {
                    this.SendPropertyChanging();
                    this._InventoryBrand = value;
                    this.SendPropertyChanged("InventoryBrand");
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
                if ((this._BranchName != value))
                {
                    this.SendPropertyChanging();
                    this._BranchName = value;
                    this.SendPropertyChanged("BranchName");
                }
            }
        }

        /// <summary>
        /// Attaching a DataContext or any other listener here enables notification; without one,
        /// the Send methods return immediately.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new argument is created per call because it carries the exact property name, such as
        /// "Total".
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
