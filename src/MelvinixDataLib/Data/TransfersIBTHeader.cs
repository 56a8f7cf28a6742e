/*
 * Maps dbo.TransfersIBTHeader rows for LINQ to SQL and links each header to its TransfersIBTLine
 * rows by IBTNumber rather than by the generated ID.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.TransfersIBTHeader")]
    public partial class TransfersIBTHeader
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string IBTNumber { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Address4 { get; set; }
        [Column] public string AddressCode { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string UserName { get; set; }
        [Column] public bool Vatable { get; set; }
        [Column] public DateTime? IBTDate { get; set; }
        [Column] public bool Processed { get; set; }
        [Column] public bool TransactionCancelled { get; set; }
        [Column] public bool TransactionClosed { get; set; }
        /// <summary>
        /// Created with the object, so the collection is never null on a new header; the setter
        /// copies the given lines into this same set through Assign rather than replacing it.
        /// </summary>
        private EntitySet<TransfersIBTLine> _TransfersIBTLines = new EntitySet<TransfersIBTLine>();
        [Association(Storage = "_TransfersIBTLines", ThisKey = "IBTNumber", OtherKey = "IBTNumber")]
        public EntitySet<TransfersIBTLine> TransfersIBTLines { get { return this._TransfersIBTLines; } set { this._TransfersIBTLines.Assign(value); } }
    }
}
