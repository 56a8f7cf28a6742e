/*
 * Maps rows of dbo.OrderLine to change-tracked LINQ to SQL entities keyed by the identity column
 * OLineID. Setters first compare, then raise PropertyChanging, store, and finally raise
 * PropertyChanged naming the property. That lets a DataContext snapshot original values just
 * before the first change and later issue updates for the modified columns. Loading fills the
 * Storage fields directly and raises no events. GRVComplete is the only NOT NULL data column apart
 * from the key, so it alone uses a non-nullable type.
 */
namespace MiraLin
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;

    /// <summary>
    /// Because OLineID is declared as primary key, a DataContext can insert, update and delete
    /// these rows, not only read them.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OrderLine")]
    public class OrderLineHist : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Shared by every PropertyChanging raised from any instance. Its empty name means handlers
        /// cannot tell from it which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Holds 0 on new objects until the database assigns the identity during insert.
        /// </summary>
        private int _OLineID;

        private string _OrderNumber;

        private string _PartNumber;

        private string _Description;

        private System.Nullable<double> _Quantity;

        private System.Nullable<double> _IntPrice;

        private System.Nullable<double> _IntTotal;

        private System.Nullable<double> _Price;

        private System.Nullable<double> _Total;

        private System.Nullable<double> _MovementQty;

        private string _Warehouse;

        /// <summary>
        /// Plain bool for a NOT NULL bit column, so new lines start as false.
        /// </summary>
        private bool _GRVComplete;

        private System.Nullable<double> _GRVQty;

        private string _InventoryType;

        private System.Nullable<double> _BOQty;

        private string _BONumber;

        public OrderLineHist()
        {
        }

        /// <summary>
        /// The key is generated by the database and excluded from INSERT. AutoSync.OnInsert copies
        /// the assigned value back into _OLineID once the insert completes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OLineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int OLineID
        {
            get
            {
                return this._OLineID;
            }
            set
            {
                if ((this._OLineID != value))
                {
                    // Raised while the old value is still in place, which is what lets the tracker
                    // record the original before it is overwritten.
                    this.SendPropertyChanging();
                    this._OLineID = value;
                    this.SendPropertyChanged("OLineID");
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
                // Content comparison on strings: assigning text equal to the current value raises
                // no events and marks nothing changed.
                if ((this._OrderNumber != value))
                {
                    this.SendPropertyChanging();
                    this._OrderNumber = value;
                    this.SendPropertyChanged("OrderNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartNumber", DbType="NVarChar(50)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(MAX)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Quantity", DbType="Float")]
        public System.Nullable<double> Quantity
        {
            get
            {
                return this._Quantity;
            }
            set
            {
                // Nullable comparison: replacing null with 0 counts as a change, while replacing
                // null with null does not.
                if ((this._Quantity != value))
                {
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// IntPrice and IntTotal sit beside Price and Total as separate columns. No code here
        /// converts between or computes any of the four.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntPrice", DbType="Float")]
        public System.Nullable<double> IntPrice
        {
            get
            {
                return this._IntPrice;
            }
            set
            {
                if ((this._IntPrice != value))
                {
                    this.SendPropertyChanging();
                    this._IntPrice = value;
                    this.SendPropertyChanged("IntPrice");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IntTotal", DbType="Float")]
        public System.Nullable<double> IntTotal
        {
            get
            {
                return this._IntTotal;
            }
            set
            {
                if ((this._IntTotal != value))
                {
                    this.SendPropertyChanging();
                    this._IntTotal = value;
                    this.SendPropertyChanged("IntTotal");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Price", DbType="Float")]
        public System.Nullable<double> Price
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Total", DbType="Float")]
        public System.Nullable<double> Total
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MovementQty", DbType="Float")]
        public System.Nullable<double> MovementQty
        {
            get
            {
                return this._MovementQty;
            }
            set
            {
                if ((this._MovementQty != value))
                {
                    this.SendPropertyChanging();
                    this._MovementQty = value;
                    this.SendPropertyChanged("MovementQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Warehouse", DbType="NVarChar(255)")]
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

        /// <summary>
        /// Non-nullable, so every row must carry a true or false value. A NULL here could not be
        /// loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVComplete", DbType="Bit NOT NULL")]
        public bool GRVComplete
        {
            get
            {
                return this._GRVComplete;
            }
            set
            {
                // Plain bool comparison with no null case, so only a real flip raises the events.
                if ((this._GRVComplete != value))
                {
                    this.SendPropertyChanging();
                    this._GRVComplete = value;
                    this.SendPropertyChanged("GRVComplete");
                }
            }
        }

        /// <summary>
        /// A separate nullable quantity. Nothing in this class ties it to Quantity, MovementQty or
        /// GRVComplete.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GRVQty", DbType="Float")]
        public System.Nullable<double> GRVQty
        {
            get
            {
                return this._GRVQty;
            }
            set
            {
                if ((this._GRVQty != value))
                {
                    this.SendPropertyChanging();
                    this._GRVQty = value;
                    this.SendPropertyChanged("GRVQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(50)")]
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

        /// <summary>
        /// BOQty and BONumber are independent columns. Setting one does not touch the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BOQty", DbType="Float")]
        public System.Nullable<double> BOQty
        {
            get
            {
                return this._BOQty;
            }
            set
            {
                if ((this._BOQty != value))
                {
                    this.SendPropertyChanging();
                    this._BOQty = value;
                    this.SendPropertyChanged("BOQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BONumber", DbType="NVarChar(50)")]
        public string BONumber
        {
            get
            {
                return this._BONumber;
            }
            set
            {
                if ((this._BONumber != value))
                {
                    this.SendPropertyChanging();
                    this._BONumber = value;
                    this.SendPropertyChanged("BONumber");
                }
            }
        }

        /// <summary>
        /// A DataContext tracking this object subscribes here, and its handler runs before each
        /// field is overwritten.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so subclasses can extend it. Skipping the event in an override would leave
        /// changes untracked.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Without subscribers nothing is raised and the assignment continues.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// The name arrives as a literal from each setter and must match the property for bindings
        /// and listeners to work.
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
