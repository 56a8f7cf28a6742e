using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixTasks.Infrastructure.Db;
using MelvinixTasks.Tasks.Task;

namespace MelvinixTasks.Tasks
{
    /// <summary>One task as the lists show it, with its party and document.</summary>
    public class TaskRow
    {
        public int ID { get; set; }
        public int? ParentID { get; set; }
        public DateTime TaskDate { get; set; }
        public string FromUser { get; set; }
        public string ToUser { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public string Status { get; set; }
        public DateTime? DueDate { get; set; }
        public string TransactionType { get; set; }
        public string TransactionNumber { get; set; }
        public string CustSupNumber { get; set; }
        public string CustSupName { get; set; }
    }

    /// <summary>What the main window's Tasks button shows for a user.</summary>
    public class TaskCounts
    {
        /// <summary>Tasks sent to the user that are still unread.</summary>
        public int NewTasks { get; set; }
        /// <summary>Replies to the user's tasks that are still unread.</summary>
        public int Replies { get; set; }
        /// <summary>Closed tasks sent to or by the user.</summary>
        public int Closed { get; set; }
    }

    /// <summary>Reads tasks: a user's list, a party's list and the counts for the Tasks button.</summary>
    public static class TaskList
    {
        public static TaskCounts Count(string userName)
        {
            using (TasksDataContext db = new TasksDataContext())
            {
                var mine = db.Tasks.Where(t => t.ToUser == userName);
                return new TaskCounts
                {
                    NewTasks = mine.Count(t => t.Status == TaskItem.StatusNew && t.ParentID == null),
                    Replies = mine.Count(t => t.Status == TaskItem.StatusNew && t.ParentID != null),
                    Closed = db.Tasks.Count(t => (t.ToUser == userName || t.FromUser == userName) && t.Status == TaskItem.StatusClosed)
                };
            }
        }

        /// <summary>The tasks sent to or by the user, newest first; closed ones only when asked.</summary>
        public static List<TaskRow> ForUser(string userName, bool includeClosed)
        {
            return Query(t => (t.ToUser == userName || t.FromUser == userName)
                && (includeClosed || t.Status != TaskItem.StatusClosed), null);
        }

        /// <summary>The tasks on a party, e.g. "CUST/C00125", newest first.</summary>
        public static List<TaskRow> ForParty(string custSupNumber)
        {
            return Query(t => true, custSupNumber);
        }

        private static List<TaskRow> Query(System.Linq.Expressions.Expression<Func<TaskItem, bool>> filter, string custSupNumber)
        {
            using (TasksDataContext db = new TasksDataContext())
            {
                IQueryable<TaskItem> tasks = db.Tasks.Where(filter);
                if (custSupNumber != null)
                {
                    List<int?> ids = db.ToDoTables.Where(l => l.CustSupNum == custSupNumber).Select(l => (int?)l.ID).ToList();
                    tasks = tasks.Where(t => ids.Contains(t.ToDoID));
                }
                List<TaskItem> list = tasks.OrderByDescending(t => t.TaskDate).ToList();
                List<int> linkIds = list.Where(t => t.ToDoID != null).Select(t => t.ToDoID.Value).Distinct().ToList();
                Dictionary<int, MelvinixDataLib.ToDoTable> links = linkIds.Count == 0
                    ? new Dictionary<int, MelvinixDataLib.ToDoTable>()
                    : db.ToDoTables.Where(l => linkIds.Contains(l.ID)).ToDictionary(l => l.ID);
                return list.Select(t =>
                {
                    MelvinixDataLib.ToDoTable l = t.ToDoID != null && links.ContainsKey(t.ToDoID.Value) ? links[t.ToDoID.Value] : null;
                    return new TaskRow
                    {
                        ID = t.ID,
                        ParentID = t.ParentID,
                        TaskDate = t.TaskDate,
                        FromUser = t.FromUser,
                        ToUser = t.ToUser,
                        Subject = t.Subject,
                        Message = t.Message,
                        Status = t.Status,
                        DueDate = t.DueDate,
                        TransactionType = l != null ? l.Type : "",
                        TransactionNumber = l != null ? l.TransNumber : "",
                        CustSupNumber = l != null ? l.CustSupNum : "",
                        CustSupName = t.CustSupName
                    };
                }).ToList();
            }
        }
    }
}
