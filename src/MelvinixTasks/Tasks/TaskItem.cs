using System;
using System.Data.Linq.Mapping;

namespace MelvinixTasks.Tasks.Task
{
    /// <summary>
    /// One task as one user receives it (table Tasks). The party and document it belongs to are in
    /// its ToDoTable row (ToDoID), which renumbering a customer or supplier keeps up to date. A reply
    /// is a task of its own whose ParentID is the task replied to.
    /// </summary>
    [Table(Name = "dbo.Tasks")]
    public class TaskItem
    {
        public const string StatusNew = "New";
        public const string StatusRead = "Read";
        public const string StatusClosed = "Closed";

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int? ToDoID { get; set; }
        [Column] public int? ParentID { get; set; }
        [Column] public DateTime TaskDate { get; set; }
        [Column] public string FromUser { get; set; }
        [Column] public string ToUser { get; set; }
        [Column] public string Subject { get; set; }
        [Column] public string Message { get; set; }
        [Column] public string CustSupName { get; set; }
        [Column] public DateTime? DueDate { get; set; }
        [Column] public string Status { get; set; }
        [Column] public DateTime? ClosedDate { get; set; }
    }
}
