/*
 * Maps rows of dbo.CreditNoteLine to objects that report edits to whatever binds to them: each
 * setter stores the value in a private field and raises PropertyChanged only when the value really
 * changes. LINQ to SQL loads rows straight into those fields through each Storage setting, so
 * reading lines raises no events. Each line reaches its CreditNoteHeader through an association on
 * CreditNoteNumber.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CreditNoteLine")]
    public partial class CreditNoteLine : System.ComponentModel.INotifyPropertyChanged
    {
        // A line tells its binding list of every changed value, as the screens' totals expect.
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The ?. call makes raising a no-op when no handler is attached.
        /// </summary>
        void Changed(string Name) { PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(Name)); }

        /// <summary>
        /// Every setter follows this pattern: object.Equals compares old and new values, so setting
        /// Quantity from 2.0 to 2.0 raises nothing, from 2.0 to 3.0 raises Quantity, and null to
        /// null raises nothing.
        /// </summary>
        string _AliasItemcode; [Column(Storage = "_AliasItemcode")] public string AliasItemcode { get { return _AliasItemcode; } set { if (!Equals(_AliasItemcode, value)) { _AliasItemcode = value; Changed("AliasItemcode"); } } }
        int _CNLineID; [Column(Storage = "_CNLineID", IsPrimaryKey = true, IsDbGenerated = true)] public int CNLineID { get { return _CNLineID; } set { if (!Equals(_CNLineID, value)) { _CNLineID = value; Changed("CNLineID"); } } }
        string _CreditNoteNumber; [Column(Storage = "_CreditNoteNumber")] public string CreditNoteNumber { get { return _CreditNoteNumber; } set { if (!Equals(_CreditNoteNumber, value)) { _CreditNoteNumber = value; Changed("CreditNoteNumber"); } } }
        /// <summary>
        /// CreditQty is decimal? while Quantity, InvoiceQty, TAX and Unit_Price are double?, so
        /// arithmetic mixing them needs an explicit conversion; Total is plain double and starts at
        /// 0.
        /// </summary>
        decimal? _CreditQty; [Column(Storage = "_CreditQty")] public decimal? CreditQty { get { return _CreditQty; } set { if (!Equals(_CreditQty, value)) { _CreditQty = value; Changed("CreditQty"); } } }
        string _Description; [Column(Storage = "_Description")] public string Description { get { return _Description; } set { if (!Equals(_Description, value)) { _Description = value; Changed("Description"); } } }
        double? _InvoiceQty; [Column(Storage = "_InvoiceQty")] public double? InvoiceQty { get { return _InvoiceQty; } set { if (!Equals(_InvoiceQty, value)) { _InvoiceQty = value; Changed("InvoiceQty"); } } }
        string _PartNumber; [Column(Storage = "_PartNumber")] public string PartNumber { get { return _PartNumber; } set { if (!Equals(_PartNumber, value)) { _PartNumber = value; Changed("PartNumber"); } } }
        double? _Quantity; [Column(Storage = "_Quantity")] public double? Quantity { get { return _Quantity; } set { if (!Equals(_Quantity, value)) { _Quantity = value; Changed("Quantity"); } } }
        string _Serialnumber; [Column(Storage = "_Serialnumber")] public string Serialnumber { get { return _Serialnumber; } set { if (!Equals(_Serialnumber, value)) { _Serialnumber = value; Changed("Serialnumber"); } } }
        double? _TAX; [Column(Storage = "_TAX")] public double? TAX { get { return _TAX; } set { if (!Equals(_TAX, value)) { _TAX = value; Changed("TAX"); } } }
        double _Total; [Column(Storage = "_Total")] public double Total { get { return _Total; } set { if (!Equals(_Total, value)) { _Total = value; Changed("Total"); } } }
        /// <summary>
        /// The property and its field are named Unit_Price, so with no Name set the column is
        /// Unit_Price too.
        /// </summary>
        double? _Unit_Price; [Column(Storage = "_Unit_Price")] public double? Unit_Price { get { return _Unit_Price; } set { if (!Equals(_Unit_Price, value)) { _Unit_Price = value; Changed("Unit_Price"); } } }
        string _Warehouse; [Column(Storage = "_Warehouse")] public string Warehouse { get { return _Warehouse; } set { if (!Equals(_Warehouse, value)) { _Warehouse = value; Changed("Warehouse"); } } }
        string _Colour; [Column(Storage = "_Colour")] public string Colour { get { return _Colour; } set { if (!Equals(_Colour, value)) { _Colour = value; Changed("Colour"); } } }
        bool _IsAlias; [Column(Storage = "_IsAlias")] public bool IsAlias { get { return _IsAlias; } set { if (!Equals(_IsAlias, value)) { _IsAlias = value; Changed("IsAlias"); } } }
        string _Size; [Column(Storage = "_Size")] public string Size { get { return _Size; } set { if (!Equals(_Size, value)) { _Size = value; Changed("Size"); } } }
        /// <summary>
        /// An EntityRef holds no header until one is set or, on a line from a DataContext, loaded
        /// on first read of the property.
        /// </summary>
        private EntityRef<CreditNoteHeader> _CreditNoteHeader;
        /// <summary>
        /// IsForeignKey marks this line's CreditNoteNumber as pointing at the header's
        /// CreditNoteNumber; the setter below changes only the referenced entity and raises no
        /// PropertyChanged.
        /// </summary>
        [Association(Storage = "_CreditNoteHeader", ThisKey = "CreditNoteNumber", OtherKey = "CreditNoteNumber", IsForeignKey = true)]
        public CreditNoteHeader CreditNoteHeader { get { return this._CreditNoteHeader.Entity; } set { this._CreditNoteHeader.Entity = value; } }
    }
}
