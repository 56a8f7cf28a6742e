/*
 * Maps rows of dbo.GRVLine to objects that LINQ to SQL can both query and save, keyed by the
 * database-generated GLineID. Every setter follows the same sequence: skip if the value is
 * unchanged, raise PropertyChanging, assign the field, then raise PropertyChanged with the
 * property name. LINQ to SQL listens to PropertyChanging and copies an entity's original values
 * only when a change is about to happen, which it uses to build UPDATE statements. Loaded rows are
 * written straight into the Storage fields, so loading raises no events. Discount and
 * DiscountedTotal are NOT NULL columns and use plain doubles.
 */
namespace MiraLin
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System.Linq.Expressions;
    
    
    /// <summary>
    /// Unlike the header mappings, this class declares a primary key, so rows can be inserted,
    /// updated and deleted through a DataContext.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.GRVLine")]
    public class GRVLineHist : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared instance is sent for every PropertyChanging, carrying an empty name. Handlers
        /// learn which property changed only from the later PropertyChanged call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Stays 0 on a new instance until an insert is submitted and the identity value is read
        /// back.
        /// </summary>
        private int _GLineID;
        
        private string _GRVNumber;
        
        private string _PartNumber;
        
        private string _Description;
        
        private System.Nullable<double> _BackOrder;
        
        private System.Nullable<double> _Qty;
        
        private System.Nullable<double> _Price;
        
        private System.Nullable<double> _Total;
        
        private string _Warehouse;
        
        private string _InventoryType;
        
        private System.Nullable<bool> _ShortSupply;
        
        private System.Nullable<bool> _NotONotR;
        
        private System.Nullable<double> _BOQty;
        
        private string _BONumber;
        
        /// <summary>
        /// Non-nullable to match the NOT NULL column, so a new line starts at 0.0 and a row can
        /// never load it as null.
        /// </summary>
        private double _Discount;
        
        private double _DiscountedTotal;
        
        public GRVLineHist()
        {
        }
        
        /// <summary>
        /// IsDbGenerated stops LINQ to SQL from sending this value in INSERT. AutoSync.OnInsert
        /// makes it fetch the identity the database assigned and store it in _GLineID after the
        /// insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GLineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int GLineID
        {
            get
            {
                return this._GLineID;
            }
            set
            {
                if ((this._GLineID != value))
                {
                    // Must come before the assignment so that listeners, including LINQ to SQL's
                    // change tracker, see the object while it still holds its old value.
                    this.SendPropertyChanging();
                    this._GLineID = value;
                    // Raised only after the field holds the new value, so handlers reading GLineID
                    // see the update.
                    this.SendPropertyChanged("GLineID");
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
                // Equal strings compare equal by content, so reassigning the same number raises
                // neither event.
                if ((this._GRVNumber != value))
                {
                    this.SendPropertyChanging();
                    this._GRVNumber = value;
                    this.SendPropertyChanged("GRVNumber");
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
         
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BackOrder", DbType="Float")]
        public System.Nullable<double> BackOrder
        {
            get
            {
                return this._BackOrder;
            }
            set
            {
                // Lifted double? comparison: null against null raises nothing, while null against
                // 0.0 is a change. A NaN never equals itself, so assigning NaN over NaN still
                // raises both events.
                if ((this._BackOrder != value))
                {
                    this.SendPropertyChanging();
                    this._BackOrder = value;
                    this.SendPropertyChanged("BackOrder");
                }
            }
        }
         
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Qty", DbType="Float")]
        public System.Nullable<double> Qty
        {
            get
            {
                return this._Qty;
            }
            set
            {
                if ((this._Qty != value))
                {
                    this.SendPropertyChanging();
                    this._Qty = value;
                    this.SendPropertyChanged("Qty");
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
         
        /// <summary>
        /// Stored as its own column. Nothing in this class computes Total from Qty or Price, so
        /// keeping them consistent is up to the caller.
        /// </summary>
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
         
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InventoryType", DbType="NVarChar(MAX)")]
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
         
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShortSupply", DbType="Bit")]
        public System.Nullable<bool> ShortSupply
        {
            get
            {
                return this._ShortSupply;
            }
            set
            {
                if ((this._ShortSupply != value))
                {
                    this.SendPropertyChanging();
                    this._ShortSupply = value;
                    this.SendPropertyChanged("ShortSupply");
                }
            }
        }
         
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotONotR", DbType="Bit")]
        public System.Nullable<bool> NotONotR
        {
            get
            {
                return this._NotONotR;
            }
            set
            {
                if ((this._NotONotR != value))
                {
                    this.SendPropertyChanging();
                    this._NotONotR = value;
                    this.SendPropertyChanged("NotONotR");
                }
            }
        }
         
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
        /// NOT NULL Float maps to a plain double, so the setter compares doubles directly with no
        /// null case.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Discount", DbType="Float NOT NULL")]
        public double Discount
        {
            get
            {
                return this._Discount;
            }
            set
            {
                if ((this._Discount != value))
                {
                    this.SendPropertyChanging();
                    this._Discount = value;
                    this.SendPropertyChanged("Discount");
                }
            }
        }
         
        /// <summary>
        /// Held independently of Total and Discount. Nothing here derives it, so the value is
        /// whatever was last assigned or loaded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DiscountedTotal", DbType="Float NOT NULL")]
        public double DiscountedTotal
        {
            get
            {
                return this._DiscountedTotal;
            }
            set
            {
                if ((this._DiscountedTotal != value))
                {
                    this.SendPropertyChanging();
                    this._DiscountedTotal = value;
                    this.SendPropertyChanged("DiscountedTotal");
                }
            }
        }
        
        /// <summary>
        /// LINQ to SQL subscribes to this event when it starts tracking the instance. Other
        /// listeners receive the same shared, nameless arguments.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual, so a subclass can add behaviour around the notification. An override that skips
        /// raising the event would keep LINQ to SQL from seeing pending changes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscribers, as on an instance never attached to a DataContext, the change
            // goes ahead silently.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Takes the property name as a string literal from each setter, so renaming a property
        /// means updating that literal too.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new argument object is built per call because each one carries a different
                // property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
