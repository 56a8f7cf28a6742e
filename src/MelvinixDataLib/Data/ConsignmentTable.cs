/*
 * Maps rows of dbo.Consignments to ConsignmentTable objects; the class name differs from the
 * table's, and only the Table attribute's Name decides which table LINQ to SQL queries.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.Consignments")]
    public partial class ConsignmentTable
    {
        [Column] public string AliasItemcode { get; set; }
        [Column] public string BranchCodeFrom { get; set; }
        [Column] public string BranchCodeTo { get; set; }
        [Column] public DateTime? ConsInvDate { get; set; }
        [Column] public string ConsInvNo { get; set; }
        [Column] public string Destination { get; set; }
        [Column] public string DocType { get; set; }
        [Column] public string DocumentNo { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        /// <summary>
        /// InvCost, TransQty and TransTotal are plain double and start at 0 on a new object, while
        /// UnitCostPrice, declared as double?, may read back as null.
        /// </summary>
        [Column] public double InvCost { get; set; }
        [Column] public bool Paid { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string SupplierNumber { get; set; }
        [Column] public DateTime? TransDate { get; set; }
        [Column] public double TransQty { get; set; }
        [Column] public double TransTotal { get; set; }
        [Column] public double? UnitCostPrice { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
