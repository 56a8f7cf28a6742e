/*
 * Maps a dbo.InventoryAlias row for LINQ to SQL; the class name differs from the table name, which
 * the Table attribute supplies. A row ties an Alias and its barcode to an Itemcode and PartNumber
 * and carries its own costs, quantities and dates.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.InventoryAlias")]
    public partial class InventoryAlia
    {
        [Column] public string Alias { get; set; }
        [Column] public string AliasBarcode { get; set; }
        [Column] public double AltCost { get; set; }
        [Column] public double AltSelling { get; set; }
        [Column] public string Colour { get; set; }
        [Column] public double ConsOnHandQty { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Itemcode { get; set; }
        /// <summary>
        /// LastReceivedDate and LastSellingDate are non-nullable DateTime, so a NULL in either
        /// column makes loading the row fail.
        /// </summary>
        [Column] public DateTime LastReceivedDate { get; set; }
        [Column] public DateTime LastSellingDate { get; set; }
        [Column] public double OnHandQty { get; set; }
        [Column] public double OnOrderQty { get; set; }
        [Column] public string Size { get; set; }
        [Column] public string PartNumber { get; set; }
        private EntitySet<InventoryAliasWarehouse> _InventoryAliasWarehouses = new EntitySet<InventoryAliasWarehouse>();
        /// <summary>
        /// Joined on the Alias text rather than on ID: every InventoryAliasWarehouse whose Alias
        /// equals this one lands in the set, and the setter copies rows in with Assign.
        /// </summary>
        [Association(Storage = "_InventoryAliasWarehouses", ThisKey = "Alias", OtherKey = "Alias")]
        public EntitySet<InventoryAliasWarehouse> InventoryAliasWarehouses { get { return this._InventoryAliasWarehouses; } set { this._InventoryAliasWarehouses.Assign(value); } }
    }
}
