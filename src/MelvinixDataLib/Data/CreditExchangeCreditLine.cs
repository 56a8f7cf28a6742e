/*
 * Maps rows of dbo.CreditExchangeCreditLine, keyed by the database-assigned CNLineID;
 * CreditExchangeHeader joins these rows to itself by comparing CreditExchangeNumber strings.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CreditExchangeCreditLine")]
    public partial class CreditExchangeCreditLine
    {
        [Column] public string AliasItemcode { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int CNLineID { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public string CreditExchangeNumber { get; set; }
        /// <summary>
        /// CreditQty is plain double while Quantity and InvoiceQty are double?, so the first starts
        /// at 0 on a new line and the others at null.
        /// </summary>
        [Column] public double CreditQty { get; set; }
        [Column] public double? Quantity { get; set; }
        [Column] public string Description { get; set; }
        [Column] public double? InvoiceQty { get; set; }
        [Column] public bool IsAlias { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string Serialnumber { get; set; }
        [Column] public string Size { get; set; }
        [Column] public double TAX { get; set; }
        [Column] public double? Total { get; set; }
        [Column] public double? UnitPrice { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
