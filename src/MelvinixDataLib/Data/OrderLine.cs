/*
 * Maps a dbo.OrderLine row and raises PropertyChanged for six amount properties only: Quantity,
 * IntPrice, Price, IntTotal, TAX and Total. Each of these keeps its value in a private field named
 * in Storage, so LINQ to SQL fills the field directly when loading and no event fires then. Only a
 * setter call from code raises one.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.OrderLine")]
    public partial class OrderLine : System.ComponentModel.INotifyPropertyChanged
    {
        // A line tells its binding list when an amount the order's totals read changes (a repeated scan adds to a line in code).
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name, and does nothing when there is no
        /// subscriber. Example: setting Quantity from 2 to 3 raises "Quantity" once; setting 3
        /// again raises nothing, because Equals finds the boxed values equal.
        /// </summary>
        void Changed(string Name) { PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(Name)); }

        [Column] public string AliasItemcode { get; set; }
        [Column] public string BONumber { get; set; }
        /// <summary>
        /// BOQty is nullable here but non-nullable in OrderLineBO.
        /// </summary>
        [Column] public double? BOQty { get; set; }
        [Column] public string Colour { get; set; }
        /// <summary>
        /// A change from null to a value, or from a value back to null, counts as a change and
        /// raises the event.
        /// </summary>
        double? _Quantity; [Column(Storage = "_Quantity")] public double? Quantity { get { return _Quantity; } set { if (!Equals(_Quantity, value)) { _Quantity = value; Changed("Quantity"); } } }
        double? _IntPrice; [Column(Storage = "_IntPrice")] public double? IntPrice { get { return _IntPrice; } set { if (!Equals(_IntPrice, value)) { _IntPrice = value; Changed("IntPrice"); } } }
        [Column] public string Description { get; set; }
        double? _Price; [Column(Storage = "_Price")] public double? Price { get { return _Price; } set { if (!Equals(_Price, value)) { _Price = value; Changed("Price"); } } }
        [Column] public bool GRVComplete { get; set; }
        [Column] public double? GRVQty { get; set; }
        double? _IntTotal; [Column(Storage = "_IntTotal")] public double? IntTotal { get { return _IntTotal; } set { if (!Equals(_IntTotal, value)) { _IntTotal = value; Changed("IntTotal"); } } }
        /// <summary>
        /// InvDaysRatio, OnHandQty, OverStock, ROL, ROQ and STRatio are single-precision float,
        /// unlike the double amounts.
        /// </summary>
        [Column] public float InvDaysRatio { get; set; }
        [Column] public string InventoryType { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public double MovementQty { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int OLineID { get; set; }
        [Column] public float OnHandQty { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public float OverStock { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public float ROL { get; set; }
        [Column] public float ROQ { get; set; }
        [Column] public float STRatio { get; set; }
        [Column] public string Size { get; set; }
        double? _TAX; [Column(Storage = "_TAX")] public double? TAX { get { return _TAX; } set { if (!Equals(_TAX, value)) { _TAX = value; Changed("TAX"); } } }
        double? _Total; [Column(Storage = "_Total")] public double? Total { get { return _Total; } set { if (!Equals(_Total, value)) { _Total = value; Changed("Total"); } } }
        [Column] public string Warehouse { get; set; }
    }
}
