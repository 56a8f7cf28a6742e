/*
 * Maps rows of dbo.CustConsignments; the columns mostly mirror ConsignmentTable but are keyed to a
 * CustomerNumber, with UnitCostPrice as a plain double and WareHouse spelled with a capital H.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.CustConsignments")]
    public partial class CustConsignment
    {
        [Column] public string CustomerNumber { get; set; }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string DocumentNo { get; set; }
        [Column] public string DocType { get; set; }
        [Column] public string PartNumber { get; set; }
        [Column] public double TransQty { get; set; }
        [Column] public double UnitCostPrice { get; set; }
        [Column] public double TransTotal { get; set; }
        [Column] public string Destination { get; set; }
        [Column] public string WareHouse { get; set; }
        [Column] public double InvCost { get; set; }
        [Column] public string ConsInvNo { get; set; }
        [Column] public string AliasItemcode { get; set; }
        /// <summary>
        /// TransDate is the only nullable value-type member, so a NULL in any other value column
        /// fails to load into this class.
        /// </summary>
        [Column] public System.DateTime? TransDate { get; set; }
    }
}
