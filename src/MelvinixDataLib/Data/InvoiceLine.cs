/*
 * Maps one dbo.InvoiceLine row for LINQ to SQL and reports each value change to whatever is bound
 * to it. Every column is a private field plus a property whose setter compares old and new with
 * object.Equals. Only when they differ does it store the value and call Changed with the
 * property's name. Each Column names its field as Storage, so LINQ to SQL writes the fields
 * directly while loading rows and no events fire then; only code that goes through the setters
 * raises them. A line finds its InvoiceHeader by InvoiceNumber, the key the header's InvoiceLines
 * set uses.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InvoiceLine")]
    public partial class InvoiceLine : System.ComponentModel.INotifyPropertyChanged
    {
        // A line tells its binding list of every changed value, as the screens' totals expect.
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name, and the null-conditional call makes it do
        /// nothing when no handler is subscribed. Each setter calls it after storing the field, so
        /// a handler that reads the property sees the new value. Only PropertyChanged is
        /// implemented, not INotifyPropertyChanging, so LINQ to SQL tracks edits by comparing
        /// against a copy of the loaded values rather than through these events.
        /// </summary>
        void Changed(string Name) { PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(Name)); }

        /// <summary>
        /// Every setter below follows this pattern: object.Equals boxes both values and compares
        /// them, so assigning the current value raises nothing. For example, Quantity at 2 set to 2
        /// fires no event, and set to 3 it stores 3 and fires "Quantity". Null set to null fires
        /// nothing, while null set to 0 fires once.
        /// </summary>
        string _AccrualPomotionId; [Column(Storage = "_AccrualPomotionId")] public string AccrualPomotionId { get { return _AccrualPomotionId; } set { if (!Equals(_AccrualPomotionId, value)) { _AccrualPomotionId = value; Changed("AccrualPomotionId"); } } }
        string _AliasItemcode; [Column(Storage = "_AliasItemcode")] public string AliasItemcode { get { return _AliasItemcode; } set { if (!Equals(_AliasItemcode, value)) { _AliasItemcode = value; Changed("AliasItemcode"); } } }
        string _Colour; [Column(Storage = "_Colour")] public string Colour { get { return _Colour; } set { if (!Equals(_Colour, value)) { _Colour = value; Changed("Colour"); } } }
        double? _ConsQty; [Column(Storage = "_ConsQty")] public double? ConsQty { get { return _ConsQty; } set { if (!Equals(_ConsQty, value)) { _ConsQty = value; Changed("ConsQty"); } } }
        /// <summary>
        /// For double columns object.Equals treats NaN as equal to NaN, so assigning NaN twice in a
        /// row raises one event, not two.
        /// </summary>
        double? _Quantity; [Column(Storage = "_Quantity")] public double? Quantity { get { return _Quantity; } set { if (!Equals(_Quantity, value)) { _Quantity = value; Changed("Quantity"); } } }
        double? _UnitPrice; [Column(Storage = "_UnitPrice")] public double? UnitPrice { get { return _UnitPrice; } set { if (!Equals(_UnitPrice, value)) { _UnitPrice = value; Changed("UnitPrice"); } } }
        double? _CostPrice; [Column(Storage = "_CostPrice")] public double? CostPrice { get { return _CostPrice; } set { if (!Equals(_CostPrice, value)) { _CostPrice = value; Changed("CostPrice"); } } }
        /// <summary>
        /// Quantity, UnitPrice, Discount and Total are double?, so arithmetic on them gives null
        /// when any operand is null. For example, Quantity 2 times a null UnitPrice is null, not 0.
        /// </summary>
        double? _Discount; [Column(Storage = "_Discount")] public double? Discount { get { return _Discount; } set { if (!Equals(_Discount, value)) { _Discount = value; Changed("Discount"); } } }
        double? _CreditQty; [Column(Storage = "_CreditQty")] public double? CreditQty { get { return _CreditQty; } set { if (!Equals(_CreditQty, value)) { _CreditQty = value; Changed("CreditQty"); } } }
        string _Description; [Column(Storage = "_Description")] public string Description { get { return _Description; } set { if (!Equals(_Description, value)) { _Description = value; Changed("Description"); } } }
        double? _Discounted_Total; [Column(Storage = "_Discounted_Total")] public double? Discounted_Total { get { return _Discounted_Total; } set { if (!Equals(_Discounted_Total, value)) { _Discounted_Total = value; Changed("Discounted_Total"); } } }
        /// <summary>
        /// Database-assigned on insert. Because the column names _ILineID as Storage, LINQ to SQL
        /// writes the generated key into the field after SubmitChanges, so no "ILineID" event
        /// follows an insert.
        /// </summary>
        int _ILineID; [Column(Storage = "_ILineID", IsPrimaryKey = true, IsDbGenerated = true)] public int ILineID { get { return _ILineID; } set { if (!Equals(_ILineID, value)) { _ILineID = value; Changed("ILineID"); } } }
        double? _IntDiscountedTotal; [Column(Storage = "_IntDiscountedTotal")] public double? IntDiscountedTotal { get { return _IntDiscountedTotal; } set { if (!Equals(_IntDiscountedTotal, value)) { _IntDiscountedTotal = value; Changed("IntDiscountedTotal"); } } }
        double? _IntTotal; [Column(Storage = "_IntTotal")] public double? IntTotal { get { return _IntTotal; } set { if (!Equals(_IntTotal, value)) { _IntTotal = value; Changed("IntTotal"); } } }
        double? _IntUnitPrice; [Column(Storage = "_IntUnitPrice")] public double? IntUnitPrice { get { return _IntUnitPrice; } set { if (!Equals(_IntUnitPrice, value)) { _IntUnitPrice = value; Changed("IntUnitPrice"); } } }
        double? _InvQty; [Column(Storage = "_InvQty")] public double? InvQty { get { return _InvQty; } set { if (!Equals(_InvQty, value)) { _InvQty = value; Changed("InvQty"); } } }
        string _InvoiceNumber; [Column(Storage = "_InvoiceNumber")] public string InvoiceNumber { get { return _InvoiceNumber; } set { if (!Equals(_InvoiceNumber, value)) { _InvoiceNumber = value; Changed("InvoiceNumber"); } } }
        bool _IsAlias; [Column(Storage = "_IsAlias")] public bool IsAlias { get { return _IsAlias; } set { if (!Equals(_IsAlias, value)) { _IsAlias = value; Changed("IsAlias"); } } }
        bool _IsConsignment; [Column(Storage = "_IsConsignment")] public bool IsConsignment { get { return _IsConsignment; } set { if (!Equals(_IsConsignment, value)) { _IsConsignment = value; Changed("IsConsignment"); } } }
        bool _IsLoyaltyDiscount; [Column(Storage = "_IsLoyaltyDiscount")] public bool IsLoyaltyDiscount { get { return _IsLoyaltyDiscount; } set { if (!Equals(_IsLoyaltyDiscount, value)) { _IsLoyaltyDiscount = value; Changed("IsLoyaltyDiscount"); } } }
        bool _IsPromotion; [Column(Storage = "_IsPromotion")] public bool IsPromotion { get { return _IsPromotion; } set { if (!Equals(_IsPromotion, value)) { _IsPromotion = value; Changed("IsPromotion"); } } }
        /// <summary>
        /// UnitQty, PriceByUnit, PromPerc, TAX and Units are non-nullable double, so a new line
        /// starts them at 0 and a NULL in the column makes loading fail.
        /// </summary>
        double _UnitQty; [Column(Storage = "_UnitQty")] public double UnitQty { get { return _UnitQty; } set { if (!Equals(_UnitQty, value)) { _UnitQty = value; Changed("UnitQty"); } } }
        double _PriceByUnit; [Column(Storage = "_PriceByUnit")] public double PriceByUnit { get { return _PriceByUnit; } set { if (!Equals(_PriceByUnit, value)) { _PriceByUnit = value; Changed("PriceByUnit"); } } }
        double? _LastReceivedCost; [Column(Storage = "_LastReceivedCost")] public double? LastReceivedCost { get { return _LastReceivedCost; } set { if (!Equals(_LastReceivedCost, value)) { _LastReceivedCost = value; Changed("LastReceivedCost"); } } }
        double? _LoyaltyDiscountAmount; [Column(Storage = "_LoyaltyDiscountAmount")] public double? LoyaltyDiscountAmount { get { return _LoyaltyDiscountAmount; } set { if (!Equals(_LoyaltyDiscountAmount, value)) { _LoyaltyDiscountAmount = value; Changed("LoyaltyDiscountAmount"); } } }
        string _PartNumber; [Column(Storage = "_PartNumber")] public string PartNumber { get { return _PartNumber; } set { if (!Equals(_PartNumber, value)) { _PartNumber = value; Changed("PartNumber"); } } }
        double _PromPerc; [Column(Storage = "_PromPerc")] public double PromPerc { get { return _PromPerc; } set { if (!Equals(_PromPerc, value)) { _PromPerc = value; Changed("PromPerc"); } } }
        string _Serialnumber; [Column(Storage = "_Serialnumber")] public string Serialnumber { get { return _Serialnumber; } set { if (!Equals(_Serialnumber, value)) { _Serialnumber = value; Changed("Serialnumber"); } } }
        string _Size; [Column(Storage = "_Size")] public string Size { get { return _Size; } set { if (!Equals(_Size, value)) { _Size = value; Changed("Size"); } } }
        double _TAX; [Column(Storage = "_TAX")] public double TAX { get { return _TAX; } set { if (!Equals(_TAX, value)) { _TAX = value; Changed("TAX"); } } }
        double? _Total; [Column(Storage = "_Total")] public double? Total { get { return _Total; } set { if (!Equals(_Total, value)) { _Total = value; Changed("Total"); } } }
        double _Units; [Column(Storage = "_Units")] public double Units { get { return _Units; } set { if (!Equals(_Units, value)) { _Units = value; Changed("Units"); } } }
        string _Warehouse; [Column(Storage = "_Warehouse")] public string Warehouse { get { return _Warehouse; } set { if (!Equals(_Warehouse, value)) { _Warehouse = value; Changed("Warehouse"); } } }
        /// <summary>
        /// The reference is empty until LINQ to SQL loads the header or code assigns one. Its
        /// setter only stores the reference and, unlike the column setters above, raises no
        /// PropertyChanged.
        /// </summary>
        private EntityRef<InvoiceHeader> _InvoiceHeader;
        [Association(Storage = "_InvoiceHeader", ThisKey = "InvoiceNumber", OtherKey = "InvoiceNumber", IsForeignKey = true)]
        public InvoiceHeader InvoiceHeader { get { return this._InvoiceHeader.Entity; } set { this._InvoiceHeader.Entity = value; } }
    }
}
