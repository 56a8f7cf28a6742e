/*
 * Maps rows of the BranchInventory table and links each row to four child collections and one
 * parent item through LINQ to SQL associations. The children are matched on the pair BranchID and
 * ItemCode, while the parent InventoryWG is matched on ItemCode alone and owns that column as a
 * foreign key. Each EntitySet is built with attach and detach callbacks that point the child's
 * back reference at this object or clear it, and the InventoryWG setter keeps the parent's
 * collection and ItemCode in step.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MiraLin
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.BranchInventory")]
    public class BranchInventoryWG : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared across all instances; PropertyChanging only needs to announce that some change is
        /// coming, so one empty-name argument avoids an allocation per edit.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Holds 0 until an insert, when AutoSync.OnInsert copies the generated identity back here.
        /// </summary>
        private int _ID;

        /// <summary>
        /// Together with ItemCode this forms the key that all four child collections are matched
        /// on; nothing in this class updates the children's key values when it changes.
        /// </summary>
        private int _BranchID;

        /// <summary>
        /// This is the foreign key to InventoryWG and half of the child key, so after the reference
        /// is loaded or assigned it can only change through the InventoryWG property.
        /// </summary>
        private string _ItemCode;

        private string _Barcode;

        private double _LRCost;

        private double _Selling;

        private double _WebPrice;

        private double _OnOrderQty;

        private double _OnHandQty;

        private double _ReOrderQty;

        /// <summary>
        /// Non-nullable bools default to false on a new object, and that false is what gets
        /// inserted if the caller never sets them.
        /// </summary>
        private bool _Discountinued;

        /// <summary>
        /// Non-nullable DateTime fields start at DateTime.MinValue, year 1, which is outside the
        /// range SQL Server's DateTime type accepts, so these dates need real values before an
        /// insert.
        /// </summary>
        private System.DateTime _CreateDate;

        private System.DateTime _LastActionDate;

        private System.DateTime _LastReceivedDate;

        private System.DateTime _LastSellingDate;

        private System.DateTime _SpecialPriceFromDate;

        private System.DateTime _SpecialPriceToDate;

        private double _SpecialPrice;

        private bool _Clearance;

        private bool _IsAlias;

        /// <summary>
        /// Created once in the constructor and never replaced; the public setter copies new
        /// contents into this same instance.
        /// </summary>
        private EntitySet<BranchCreditWG> _BranchCreditWGs;

        private EntitySet<BranchSaleWG> _BranchSaleWGs;

        private EntitySet<BranchGRVWG> _BranchGRVWGs;

        private EntitySet<BranchCCVWG> _BranchCCVWGs;

        /// <summary>
        /// A struct, so default(EntityRef) means no value has been loaded or assigned yet, and
        /// HasLoadedOrAssignedValue is false.
        /// </summary>
        private EntityRef<InventoryWG> _InventoryWG;

        /// <summary>
        /// Each EntitySet gets its attach and detach callbacks here, so adding or removing a child
        /// through any collection always runs the matching callback.
        /// </summary>
        public BranchInventoryWG()
        {
            this._BranchCreditWGs = new EntitySet<BranchCreditWG>(new Action<BranchCreditWG>(this.attach_BranchCreditWGs), new Action<BranchCreditWG>(this.detach_BranchCreditWGs));
            this._BranchSaleWGs = new EntitySet<BranchSaleWG>(new Action<BranchSaleWG>(this.attach_BranchSaleWGs), new Action<BranchSaleWG>(this.detach_BranchSaleWGs));
            this._BranchGRVWGs = new EntitySet<BranchGRVWG>(new Action<BranchGRVWG>(this.attach_BranchGRVWGs), new Action<BranchGRVWG>(this.detach_BranchGRVWGs));
            this._BranchCCVWGs = new EntitySet<BranchCCVWG>(new Action<BranchCCVWG>(this.attach_BranchCCVWGs), new Action<BranchCCVWG>(this.detach_BranchCCVWGs));
            // Leaving the reference empty keeps HasLoadedOrAssignedValue false, so ItemCode can be
            // set freely on a new object until InventoryWG is assigned.
            this._InventoryWG = default(EntityRef<InventoryWG>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Unlike ItemCode, this setter has no guard, because BranchID is not part of the
        /// InventoryWG foreign key.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BranchID", DbType = "Int NOT NULL")]
        public int BranchID
        {
            get
            {
                return this._BranchID;
            }
            set
            {
                if ((this._BranchID != value))
                {
                    this.SendPropertyChanging();
                    this._BranchID = value;
                    this.SendPropertyChanged("BranchID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ItemCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
                    // Once the parent item is loaded or assigned, changing the key alone would let
                    // ItemCode and InventoryWG disagree, so the change must go through the
                    // InventoryWG property. With deferred loading, a fetched row still allows this
                    // until InventoryWG is first read.
                    if (this._InventoryWG.HasLoadedOrAssignedValue)
                    {
                        // The throw comes before PropertyChanging, so a rejected assignment leaves
                        // both the field and the change tracking untouched.
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ItemCode = value;
                    this.SendPropertyChanged("ItemCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Barcode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string Barcode
        {
            get
            {
                return this._Barcode;
            }
            set
            {
                if ((this._Barcode != value))
                {
                    this.SendPropertyChanging();
                    this._Barcode = value;
                    this.SendPropertyChanged("Barcode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LRCost", DbType = "Float NOT NULL")]
        public double LRCost
        {
            get
            {
                return this._LRCost;
            }
            set
            {
                if ((this._LRCost != value))
                {
                    this.SendPropertyChanging();
                    this._LRCost = value;
                    this.SendPropertyChanged("LRCost");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Selling", DbType = "Float NOT NULL")]
        public double Selling
        {
            get
            {
                return this._Selling;
            }
            set
            {
                if ((this._Selling != value))
                {
                    this.SendPropertyChanging();
                    this._Selling = value;
                    this.SendPropertyChanged("Selling");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WebPrice", DbType = "Float NOT NULL")]
        public double WebPrice
        {
            get
            {
                return this._WebPrice;
            }
            set
            {
                if ((this._WebPrice != value))
                {
                    this.SendPropertyChanging();
                    this._WebPrice = value;
                    this.SendPropertyChanged("WebPrice");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnOrderQty", DbType = "Float NOT NULL")]
        public double OnOrderQty
        {
            get
            {
                return this._OnOrderQty;
            }
            set
            {
                if ((this._OnOrderQty != value))
                {
                    this.SendPropertyChanging();
                    this._OnOrderQty = value;
                    this.SendPropertyChanged("OnOrderQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OnHandQty", DbType = "Float NOT NULL")]
        public double OnHandQty
        {
            get
            {
                return this._OnHandQty;
            }
            set
            {
                if ((this._OnHandQty != value))
                {
                    this.SendPropertyChanging();
                    this._OnHandQty = value;
                    this.SendPropertyChanged("OnHandQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ReOrderQty", DbType = "Float NOT NULL")]
        public double ReOrderQty
        {
            get
            {
                return this._ReOrderQty;
            }
            set
            {
                if ((this._ReOrderQty != value))
                {
                    this.SendPropertyChanging();
                    this._ReOrderQty = value;
                    this.SendPropertyChanged("ReOrderQty");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Discountinued", DbType = "Bit NOT NULL")]
        public bool Discountinued
        {
            get
            {
                return this._Discountinued;
            }
            set
            {
                if ((this._Discountinued != value))
                {
                    this.SendPropertyChanging();
                    this._Discountinued = value;
                    this.SendPropertyChanged("Discountinued");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreateDate", DbType = "DateTime NOT NULL")]
        public System.DateTime CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                if ((this._CreateDate != value))
                {
                    this.SendPropertyChanging();
                    this._CreateDate = value;
                    this.SendPropertyChanged("CreateDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastActionDate", DbType = "DateTime NOT NULL")]
        public System.DateTime LastActionDate
        {
            get
            {
                return this._LastActionDate;
            }
            set
            {
                if ((this._LastActionDate != value))
                {
                    this.SendPropertyChanging();
                    this._LastActionDate = value;
                    this.SendPropertyChanged("LastActionDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastReceivedDate", DbType = "DateTime NOT NULL")]
        public System.DateTime LastReceivedDate
        {
            get
            {
                return this._LastReceivedDate;
            }
            set
            {
                if ((this._LastReceivedDate != value))
                {
                    this.SendPropertyChanging();
                    this._LastReceivedDate = value;
                    this.SendPropertyChanged("LastReceivedDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LastSellingDate", DbType = "DateTime NOT NULL")]
        public System.DateTime LastSellingDate
        {
            get
            {
                return this._LastSellingDate;
            }
            set
            {
                if ((this._LastSellingDate != value))
                {
                    this.SendPropertyChanging();
                    this._LastSellingDate = value;
                    this.SendPropertyChanged("LastSellingDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SpecialPriceFromDate", DbType = "DateTime NOT NULL")]
        public System.DateTime SpecialPriceFromDate
        {
            get
            {
                return this._SpecialPriceFromDate;
            }
            set
            {
                if ((this._SpecialPriceFromDate != value))
                {
                    this.SendPropertyChanging();
                    this._SpecialPriceFromDate = value;
                    this.SendPropertyChanged("SpecialPriceFromDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SpecialPriceToDate", DbType = "DateTime NOT NULL")]
        public System.DateTime SpecialPriceToDate
        {
            get
            {
                return this._SpecialPriceToDate;
            }
            set
            {
                if ((this._SpecialPriceToDate != value))
                {
                    this.SendPropertyChanging();
                    this._SpecialPriceToDate = value;
                    this.SendPropertyChanged("SpecialPriceToDate");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SpecialPrice", DbType = "Float NOT NULL")]
        public double SpecialPrice
        {
            get
            {
                return this._SpecialPrice;
            }
            set
            {
                if ((this._SpecialPrice != value))
                {
                    this.SendPropertyChanging();
                    this._SpecialPrice = value;
                    this.SendPropertyChanged("SpecialPrice");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Clearance", DbType = "Bit NOT NULL")]
        public bool Clearance
        {
            get
            {
                return this._Clearance;
            }
            set
            {
                if ((this._Clearance != value))
                {
                    this.SendPropertyChanging();
                    this._Clearance = value;
                    this.SendPropertyChanged("Clearance");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsAlias", DbType = "Bit NOT NULL")]
        public bool IsAlias
        {
            get
            {
                return this._IsAlias;
            }
            set
            {
                if ((this._IsAlias != value))
                {
                    this.SendPropertyChanging();
                    this._IsAlias = value;
                    this.SendPropertyChanged("IsAlias");
                }
            }
        }

        /// <summary>
        /// ThisKey and OtherKey name the same two columns on both sides: a child belongs here when
        /// its BranchID and ItemCode both match this row's values.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchInventoryWG_BranchCreditWG", Storage = "_BranchCreditWGs", ThisKey = "BranchID,ItemCode", OtherKey = "BranchID,ItemCode")]
        public EntitySet<BranchCreditWG> BranchCreditWGs
        {
            get
            {
                return this._BranchCreditWGs;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set itself, so
                // the attach and detach callbacks run for the items it adds and removes.
                this._BranchCreditWGs.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchInventoryWG_BranchSaleWG", Storage = "_BranchSaleWGs", ThisKey = "BranchID,ItemCode", OtherKey = "BranchID,ItemCode")]
        public EntitySet<BranchSaleWG> BranchSaleWGs
        {
            get
            {
                return this._BranchSaleWGs;
            }
            set
            {
                // Same as the credit set: the existing EntitySet is kept and its contents are
                // replaced.
                this._BranchSaleWGs.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchInventoryWG_BranchGRVWG", Storage = "_BranchGRVWGs", ThisKey = "BranchID,ItemCode", OtherKey = "BranchID,ItemCode")]
        public EntitySet<BranchGRVWG> BranchGRVWGs
        {
            get
            {
                return this._BranchGRVWGs;
            }
            set
            {
                this._BranchGRVWGs.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "BranchInventoryWG_BranchCCVWG", Storage = "_BranchCCVWGs", ThisKey = "BranchID,ItemCode", OtherKey = "BranchID,ItemCode")]
        public EntitySet<BranchCCVWG> BranchCCVWGs
        {
            get
            {
                return this._BranchCCVWGs;
            }
            set
            {
                this._BranchCCVWGs.Assign(value);
            }
        }

        /// <summary>
        /// IsForeignKey = true marks this side as holding the key: the ItemCode here refers to the
        /// ItemCode of one InventoryWG.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "InventoryWG_BranchInventoryWG", Storage = "_InventoryWG", ThisKey = "ItemCode", OtherKey = "ItemCode", IsForeignKey = true)]
        public InventoryWG InventoryWG
        {
            get
            {
                // Reading Entity can trigger a deferred load, after which HasLoadedOrAssignedValue
                // becomes true and the ItemCode setter starts rejecting changes.
                return this._InventoryWG.Entity;
            }
            set
            {
                InventoryWG previousValue = this._InventoryWG.Entity;
                // This runs when the item differs or the reference was never loaded or assigned.
                // For example, setting null on a new object finds previous null and value null,
                // but the flag is still false, so the block runs, clears _ItemCode and marks the
                // reference assigned.
                if (((previousValue != value)
                            || (this._InventoryWG.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the old parent's collection is changed.
                        // If that removal calls back into this setter with null, both previous and
                        // new values are null and the reference counts as assigned, so the nested
                        // call does nothing.
                        this._InventoryWG.Entity = null;
                        previousValue.BranchInventoryWGs.Remove(this);
                    }
                    // The new entity is stored before it is added to the new parent's collection,
                    // so any callback from that Add already sees the new link.
                    this._InventoryWG.Entity = value;
                    if ((value != null))
                    {
                        // Adding this row to the new parent's collection keeps both sides of the
                        // association consistent in memory.
                        value.BranchInventoryWGs.Add(this);
                        // This writes the field directly, because the ItemCode setter would throw
                        // now that the reference is assigned; no separate ItemCode change event is
                        // raised, only "InventoryWG".
                        this._ItemCode = value.ItemCode;
                    }
                    else
                    {
                        // After this the ItemCode setter still throws, because the reference
                        // counts as assigned, so a new key can only come through this property.
                        this._ItemCode = default(string);
                    }
                    this.SendPropertyChanged("InventoryWG");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check makes this a no-op when no DataContext or other listener is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Each call builds a new argument that carries the property name, for example
        /// "InventoryWG" from the association setter above.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The EntitySet calls this when a credit is added. PropertyChanging runs first so this
        /// parent is recorded as changing, and then the child's reference is pointed back at this
        /// row.
        /// </summary>
        private void attach_BranchCreditWGs(BranchCreditWG entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryWG = this;
        }

        /// <summary>
        /// Runs when a credit is removed from the set and clears the child's reference, so the
        /// child no longer points at this row.
        /// </summary>
        private void detach_BranchCreditWGs(BranchCreditWG entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryWG = null;
        }

        /// <summary>
        /// Same attach pattern for sales: notify first, then set the sale's back reference to this
        /// row.
        /// </summary>
        private void attach_BranchSaleWGs(BranchSaleWG entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryWG = this;
        }

        /// <summary>
        /// Clears the sale's back reference once it leaves BranchSaleWGs.
        /// </summary>
        private void detach_BranchSaleWGs(BranchSaleWG entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryWG = null;
        }

        /// <summary>
        /// Links an added GRV entry back to this row, after the change notification.
        /// </summary>
        private void attach_BranchGRVWGs(BranchGRVWG entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryWG = this;
        }

        /// <summary>
        /// Clears the GRV entry's reference when it is removed from BranchGRVWGs.
        /// </summary>
        private void detach_BranchGRVWGs(BranchGRVWG entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryWG = null;
        }

        /// <summary>
        /// Links an added CCV entry back to this row, after the change notification.
        /// </summary>
        private void attach_BranchCCVWGs(BranchCCVWG entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryWG = this;
        }

        /// <summary>
        /// Clears the CCV entry's reference when it is removed from BranchCCVWGs.
        /// </summary>
        private void detach_BranchCCVWGs(BranchCCVWG entity)
        {
            this.SendPropertyChanging();
            entity.BranchInventoryWG = null;
        }
    }
}
