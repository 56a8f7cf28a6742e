/*
 * Maps rows of dbo.FAGuardian, keyed by the database-assigned CommID; MailSent and PolicyAccepted
 * are plain bool, false on a new object, while CreateDate may be null.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.FAGuardian")]
    public partial class FAGuardian
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int CommID { get; set; }
        [Column] public DateTime? CreateDate { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public bool MailSent { get; set; }
        [Column] public string OptionSelected { get; set; }
        [Column] public bool PolicyAccepted { get; set; }
        [Column] public string Salesman { get; set; }
    }
}
