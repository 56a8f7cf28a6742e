using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CreditNoteLine")]
    public partial class CreditNoteLine
    {
        [Column] public string AliasItemcode { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int CNLineID { get; set; }
        [Column] public string CreditNoteNumber { get; set; }
        [Column] public decimal? CreditQty { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double? InvoiceQty { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public double? Quantity { get; set; }
        [Column] public string Serialnumber { get; set; }
        [Column] public double? TAX { get; set; }
        [Column] public double Total { get; set; }
        [Column] public double? Unit_Price { get; set; }
        [Column] public string Warehouse { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public string Size { get; set; }
        private EntityRef<CreditNoteHeader> _CreditNoteHeader;
        [Association(Storage = "_CreditNoteHeader", ThisKey = "CreditNoteNumber", OtherKey = "CreditNoteNumber", IsForeignKey = true)]
        public CreditNoteHeader CreditNoteHeader { get { return this._CreditNoteHeader.Entity; } set { this._CreditNoteHeader.Entity = value; } }
    }
}
