/*
 * Maps rows of dbo.AuditTrailTA to objects through LINQ to SQL attributes, each property reading
 * and writing the column of the same name.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.AuditTrailTA")]
    public partial class AuditTrailTA
    {
        /// <summary>
        /// Stays 0 on a new object until SubmitChanges inserts it, then holds the key the database
        /// assigned.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string ActionType { get; set; }
        [Column] public DateTime? DateAndTime { get; set; }
        [Column] public string NewValue { get; set; }
        [Column] public string ObjectID { get; set; }
        [Column] public string ObjectType { get; set; }
        [Column] public string OldValue { get; set; }
        [Column] public string Reason { get; set; }
        [Column] public string UserName { get; set; }
    }
}
