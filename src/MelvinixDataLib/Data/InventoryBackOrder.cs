/*
 * Maps a dbo.InventoryBackOrder row for LINQ to SQL: the customer, order and warehouse a BONumber
 * was raised for, who raised it and when, and whether it is Cancelled. InventoryBackOrderLine rows
 * carry the same BONumber column.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryBackOrder")]
    public partial class InventoryBackOrder
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public DateTime? BODate { get; set; }
        [Column] public string BONumber { get; set; }
        [Column] public bool Cancelled { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public string User { get; set; }
        [Column] public string Warehouse { get; set; }
    }
}
