using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InvoiceLine")]
    public partial class InvoiceLine
    {
        [Column] public string AccrualPomotionId { get; set; }
        [Column] public string AliasItemcode { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public double? ConsQty { get; set; }
        [Column] public double? CostPrice { get; set; }
        [Column] public double? CreditQty { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double? Discount { get; set; }
        [Column] public double? Discounted_Total { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ILineID { get; set; }
        [Column] public double? IntDiscountedTotal { get; set; }
        [Column] public double? IntTotal { get; set; }
        [Column] public double? IntUnitPrice { get; set; }
        [Column] public double? InvQty { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public bool IsConsignment { get; set; }
        [Column] public bool IsLoyaltyDiscount { get; set; }
        [Column] public bool IsPromotion { get; set; }
        [Column] public double? LastReceivedCost { get; set; }
        [Column] public double? LoyaltyDiscountAmount { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public double PriceByUnit { get; set; }
        [Column] public double PromPerc { get; set; }
        [Column] public double? Quantity { get; set; }
        [Column] public string Serialnumber { get; set; }
        [Column] public string Size { get; set; }
        [Column] public double TAX { get; set; }
        [Column] public double? Total { get; set; }
        [Column] public double? UnitPrice { get; set; }
        [Column] public double UnitQty { get; set; }
        [Column] public double Units { get; set; }
        [Column] public string Warehouse { get; set; }
        private EntityRef<InvoiceHeader> _InvoiceHeader;
        [Association(Storage = "_InvoiceHeader", ThisKey = "InvoiceNumber", OtherKey = "InvoiceNumber", IsForeignKey = true)]
        public InvoiceHeader InvoiceHeader { get { return this._InvoiceHeader.Entity; } set { this._InvoiceHeader.Entity = value; } }
    }
}
