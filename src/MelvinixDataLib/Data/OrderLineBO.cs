/*
 * Maps a dbo.OrderLineBO row: a back-order number, quantity and part number for an order number,
 * with two notification flags and a generated OLBOID key.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.OrderLineBO")]
    public partial class OrderLineBO
    {
        [Column] public string BONumber { get; set; }
        [Column] public double BOQty { get; set; }
        [Column] public bool GRVNotified { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int OLBOID { get; set; }
        [Column] public string OrderNumber { get; set; }
        [Column] public bool PONotified { get; set; }
        [Column] public string PartNumber { get; set; }
    }
}
