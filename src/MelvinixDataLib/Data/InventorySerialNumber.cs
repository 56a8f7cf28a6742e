/*
 * Maps a dbo.InventorySerialNumber row for LINQ to SQL: a SerialNumber and an alternate, recorded
 * against a PartNumber and Warehouse with the GRV and order numbers and a CostPrice.
 * ObjectReceived, FARegID and TransStore are nullable, so a row may leave them empty.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventorySerialNumber")]
    public partial class InventorySerialNumber
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string AlternateSerialNumber { get; set; }
        [Column] public double CostPrice { get; set; }
        [Column] public int? FARegID { get; set; }
        [Column] public string GRVNumber { get; set; }
        [Column] public DateTime? ObjectReceived { get; set; }
        [Column] public string Objectnumber { get; set; }
        [Column] public string Objecttype { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public string SerialNumber { get; set; }
        [Column] public bool? TransStore { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
