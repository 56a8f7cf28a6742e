/*
 * Maps a dbo.InventoryBackOrderLine row for LINQ to SQL: one item owed on a BONumber, with
 * required, received and invoiced quantities and pricing. It also holds flags and references for
 * the item's ordering, receipt and invoicing. BONumber and GRVNumber are plain columns here, with
 * no EntityRef or EntitySet declared.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryBackOrderLine")]
    public partial class InventoryBackOrderLine
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string AliasItemcode { get; set; }
        [Column] public string BONumber { get; set; }
        [Column] public string Colour { get; set; }
        /// <summary>
        /// DeliverDate, ExpectedDate, GRVDate and OrderPlacedDate are strings, so queries compare
        /// and sort them as text, not as dates, and parsing is left to the caller.
        /// </summary>
        [Column] public string DeliverDate { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double Discount { get; set; }
        [Column] public double? DiscountedTotal { get; set; }
        [Column] public string ExpectedDate { get; set; }
        [Column] public string GRVDate { get; set; }
        [Column] public string GRVNumber { get; set; }
        [Column] public bool GRVed { get; set; }
        [Column] public string InvoiceNumber { get; set; }
        [Column] public double InvoiceQty { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public bool OrderPlaced { get; set; }
        [Column] public string OrderPlacedDate { get; set; }
        [Column] public bool Ordered { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public double ReceivedQty { get; set; }
        [Column] public double? RequiredQty { get; set; }
        [Column] public string Size { get; set; }
        [Column] public string SupplierID { get; set; }
        [Column] public double? Total { get; set; }
        [Column] public double? UnitPrice { get; set; }
    }
}
