using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.ToDoTable")]
    public partial class ToDoTable
    {
        /// <summary>
        /// The database assigns ID on insert, so new rows leave it unset.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CustSupNum { get; set; }
        [Column] public string TransNumber { get; set; }
        [Column] public string Type { get; set; }
    }
}
