/*
 * Maps a dbo.QuoteLine row and, unlike OrderLine, raises PropertyChanged from every mapped
 * property, ID included. Each property keeps its value in a private field named by Storage, so
 * LINQ to SQL fills the fields directly on load without events, and only setter calls from code
 * notify. The context's change tracking does not rely on these events: since the class does not
 * implement INotifyPropertyChanging, it compares each loaded entity with a copy taken at load.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.QuoteLine")]
    public partial class QuoteLine : System.ComponentModel.INotifyPropertyChanged
    {
        // A line tells its binding list of every changed value, as the screens' totals expect.
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the name passed in. Each setter passes its own property name
        /// as a literal, so renaming a property needs its literal changed too, or bindings listen
        /// for a name that never comes.
        /// </summary>
        void Changed(string Name) { PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(Name)); }

        /// <summary>
        /// Setters compare with object.Equals, so strings are checked by value: setting "A" over an
        /// equal "A" raises nothing, while setting null over "A" raises once.
        /// </summary>
        string _AliasItemcode; [Column(Storage = "_AliasItemcode")] public string AliasItemcode { get { return _AliasItemcode; } set { if (!Equals(_AliasItemcode, value)) { _AliasItemcode = value; Changed("AliasItemcode"); } } }
        string _Barcode; [Column(Storage = "_Barcode")] public string Barcode { get { return _Barcode; } set { if (!Equals(_Barcode, value)) { _Barcode = value; Changed("Barcode"); } } }
        string _Colour; [Column(Storage = "_Colour")] public string Colour { get { return _Colour; } set { if (!Equals(_Colour, value)) { _Colour = value; Changed("Colour"); } } }
        double? _CostPrice; [Column(Storage = "_CostPrice")] public double? CostPrice { get { return _CostPrice; } set { if (!Equals(_CostPrice, value)) { _CostPrice = value; Changed("CostPrice"); } } }
        double? _Quantity; [Column(Storage = "_Quantity")] public double? Quantity { get { return _Quantity; } set { if (!Equals(_Quantity, value)) { _Quantity = value; Changed("Quantity"); } } }
        double? _UnitPrice; [Column(Storage = "_UnitPrice")] public double? UnitPrice { get { return _UnitPrice; } set { if (!Equals(_UnitPrice, value)) { _UnitPrice = value; Changed("UnitPrice"); } } }
        string _Description; [Column(Storage = "_Description")] public string Description { get { return _Description; } set { if (!Equals(_Description, value)) { _Description = value; Changed("Description"); } } }
        double? _Discount; [Column(Storage = "_Discount")] public double? Discount { get { return _Discount; } set { if (!Equals(_Discount, value)) { _Discount = value; Changed("Discount"); } } }
        double? _DiscountedTotal; [Column(Storage = "_DiscountedTotal")] public double? DiscountedTotal { get { return _DiscountedTotal; } set { if (!Equals(_DiscountedTotal, value)) { _DiscountedTotal = value; Changed("DiscountedTotal"); } } }
        /// <summary>
        /// ID is generated by the database: its value is left out of the INSERT and read back after
        /// SubmitChanges.
        /// </summary>
        int _ID; [Column(Storage = "_ID", IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get { return _ID; } set { if (!Equals(_ID, value)) { _ID = value; Changed("ID"); } } }
        bool _IsAlias; [Column(Storage = "_IsAlias")] public bool IsAlias { get { return _IsAlias; } set { if (!Equals(_IsAlias, value)) { _IsAlias = value; Changed("IsAlias"); } } }
        /// <summary>
        /// LastReceivedCost, TAX and IsAlias are non-nullable, so a NULL in those columns makes
        /// loading throw; the other amounts are nullable.
        /// </summary>
        double _LastReceivedCost; [Column(Storage = "_LastReceivedCost")] public double LastReceivedCost { get { return _LastReceivedCost; } set { if (!Equals(_LastReceivedCost, value)) { _LastReceivedCost = value; Changed("LastReceivedCost"); } } }
        string _PartNumber; [Column(Storage = "_PartNumber")] public string PartNumber { get { return _PartNumber; } set { if (!Equals(_PartNumber, value)) { _PartNumber = value; Changed("PartNumber"); } } }
        string _QuoteNumber; [Column(Storage = "_QuoteNumber")] public string QuoteNumber { get { return _QuoteNumber; } set { if (!Equals(_QuoteNumber, value)) { _QuoteNumber = value; Changed("QuoteNumber"); } } }
        string _Size; [Column(Storage = "_Size")] public string Size { get { return _Size; } set { if (!Equals(_Size, value)) { _Size = value; Changed("Size"); } } }
        double _TAX; [Column(Storage = "_TAX")] public double TAX { get { return _TAX; } set { if (!Equals(_TAX, value)) { _TAX = value; Changed("TAX"); } } }
        /// <summary>
        /// Total and DiscountedTotal are stored as given; nothing in this class computes them from
        /// Quantity, UnitPrice or Discount.
        /// </summary>
        double? _Total; [Column(Storage = "_Total")] public double? Total { get { return _Total; } set { if (!Equals(_Total, value)) { _Total = value; Changed("Total"); } } }
        string _Warehouse; [Column(Storage = "_Warehouse")] public string Warehouse { get { return _Warehouse; } set { if (!Equals(_Warehouse, value)) { _Warehouse = value; Changed("Warehouse"); } } }
    }
}
