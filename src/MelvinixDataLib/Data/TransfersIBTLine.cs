/*
 * Maps dbo.TransfersIBTLines rows for LINQ to SQL; each line points back to its TransfersIBTHeader
 * through the shared IBTNumber column.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.TransfersIBTLines")]
    public partial class TransfersIBTLine
    {
        [Column] public string AliasItemcode { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public double? ConsTransQty { get; set; }
        [Column] public double? CreditQty { get; set; }
        [Column] public string Description { get; set; }
        [Column] public string IBTNumber { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public double? OHTransQty { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string Size { get; set; }
        /// <summary>
        /// TAX and UnitCost are non-nullable, unlike the quantity and Total columns.
        /// </summary>
        [Column] public double TAX { get; set; }
        [Column] public double UnitCost { get; set; }
        [Column] public string Warehouse { get; set; }
        /// <summary>
        /// Total is stored as given; nothing here computes it.
        /// </summary>
        [Column] public double? Total { get; set; }
        private EntityRef<TransfersIBTHeader> _TransfersIBTHeader;
        /// <summary>
        /// IsForeignKey marks this line's IBTNumber as the reference to the header; the property
        /// reads and writes only the loaded entity held in _TransfersIBTHeader.
        /// </summary>
        [Association(Storage = "_TransfersIBTHeader", ThisKey = "IBTNumber", OtherKey = "IBTNumber", IsForeignKey = true)]
        public TransfersIBTHeader TransfersIBTHeader { get { return this._TransfersIBTHeader.Entity; } set { this._TransfersIBTHeader.Entity = value; } }
    }
}
