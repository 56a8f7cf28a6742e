/*
 * Maps a dbo.OrderHeader row for LINQ to SQL: supplier, address, dates, flags and totals of an
 * order. Local totals are double while the Int-prefixed totals are decimal, so arithmetic that
 * mixes them needs explicit casts. Most columns are non-nullable value types, and a NULL in the
 * database for one of them makes loading the row throw.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.OrderHeader")]
    public partial class OrderHeader
    {
        [Column] public string AccountNumber { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Address4 { get; set; }
        [Column] public string AddressCode { get; set; }
        [Column] public string CancelReason { get; set; }
        [Column] public bool Cancelled { get; set; }
        [Column] public bool Closed { get; set; }
        [Column] public bool Completed { get; set; }
        [Column] public double Discount { get; set; }
        [Column] public double DiscountPerc { get; set; }
        /// <summary>
        /// EDDate and OrderDate are non-nullable DateTime; a new header carries DateTime.MinValue
        /// in both unless code sets them.
        /// </summary>
        [Column] public DateTime EDDate { get; set; }
        /// <summary>
        /// ExchRate and IsConsignment are the header's only nullable value-type columns.
        /// </summary>
        [Column] public double? ExchRate { get; set; }
        [Column] public double Exclusive { get; set; }
        [Column] public bool GRV { get; set; }
        [Column] public int GRVCount { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public double Inclusive { get; set; }
        /// <summary>
        /// These four are decimal, unlike InternationalCost, InternationalDiscount and the local
        /// totals, which are double.
        /// </summary>
        [Column] public decimal IntExclusive { get; set; }
        [Column] public decimal IntInclusive { get; set; }
        [Column] public decimal IntSubTotal { get; set; }
        [Column] public decimal IntVAT { get; set; }
        [Column] public double InternationalCost { get; set; }
        [Column] public double InternationalDiscount { get; set; }
        [Column] public bool? IsConsignment { get; set; }
        [Column] public bool IsInternational { get; set; }
        [Column] public bool NoVat { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public DateTime OrderDate { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public bool POPO { get; set; }
        [Column] public bool PPO { get; set; }
        [Column] public string SCurrency { get; set; }
        [Column] public string StockList { get; set; }
        [Column] public double SubTotal { get; set; }
        [Column] public string SupplierName { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public string Type { get; set; }
        [Column] public bool UseAddr2 { get; set; }
        /// <summary>
        /// LINQ to SQL brackets column names in the SQL it emits, so the reserved word User works
        /// as a column name.
        /// </summary>
        [Column] public string User { get; set; }
        [Column] public double VAT { get; set; }
        [Column] public string WarehouseShortName { get; set; }
    }
}
