/*
 * Maps two e-mail tables to LINQ to SQL entities, each keyed by a database-generated integer ID,
 * with every other property mapped to a column of its own name.
 */
using System.Data.Linq.Mapping;

namespace MiraLin
{
    // E-mail addresses of customers and users, read through LINQDataContext.

    [Table(Name = "dbo.CustomerEmailAddress")]
    public partial class CustomerEmailAddress
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string Designation { get; set; }
        [Column] public string EmailAddres { get; set; }
    }

    [Table(Name = "dbo.UserEmail")]
    public partial class UserEmail
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int UserID { get; set; }
        /// <summary>
        /// A C# member may not share its class's name, so the property is UserEmail1 and Name maps
        /// it to the UserEmail column.
        /// </summary>
        [Column(Name = "UserEmail")] public string UserEmail1 { get; set; }
    }
}
