using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace MelvinixDataLib
{
    /// <summary>The customer groups a customer belongs to (table CustomerGroupSchema: GroupName, CustomerNumber).</summary>
    public static class CustomerGroupSchema
    {
        /// <summary>
        /// A merged customer's group memberships pass to the customer it is merged into; groups
        /// the master already belongs to are not doubled.
        /// </summary>
        public static void Renumber(string OldCustomerNumber, string NewCustomerNumber, SqlConnection conn = null)
        {
            Sql.Exec(conn, "DELETE FROM CustomerGroupSchema WHERE CustomerNumber = @p0 AND GroupName IN (SELECT N.GroupName FROM CustomerGroupSchema N WHERE N.CustomerNumber = @p1)",
                     OldCustomerNumber.Trim(), NewCustomerNumber.Trim());
            Sql.Exec(conn, "UPDATE CustomerGroupSchema SET CustomerNumber = @p1 WHERE CustomerNumber = @p0", OldCustomerNumber.Trim(), NewCustomerNumber.Trim());
        }
    }

    [Table(Name = "dbo.CustomerGroupSchema")]
    public class CustomerGroupMember
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string GroupName { get; set; }
        [Column] public string CustomerNumber { get; set; }
    }
}
