/*
 * Maps dbo.TemporaryCustomer rows for LINQ to SQL: a customer's name, surname, ID number, cell
 * number and mail, kept with a ReferenceComp string under a generated ID.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.TemporaryCustomer")]
    public partial class TemporaryCustomer
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CustCellNo { get; set; }
        [Column] public string CustIDNo { get; set; }
        [Column] public string CustMail { get; set; }
        [Column] public string CustName { get; set; }
        [Column] public string CustSurname { get; set; }
        [Column] public string ReferenceComp { get; set; }
    }
}
