using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;
using MelvinixTasks.Infrastructure.Db;
using MelvinixTasks.Tasks.Task;

namespace MelvinixTasks.CommandHelper
{
    /// <summary>
    /// Writes tasks: a new task to one or more users, a reply, reading and closing.
    /// </summary>
    public static class TaskCommands
    {
        /// <summary>
        /// Stores one task for each distinct recipient and returns their IDs. When a party
        /// (custSupNumber, e.g. "CUST/C00125") or a document number is given, the tasks share one
        /// ToDoTable row that holds the party, the document number and the document type.
        /// </summary>
        public static List<int> Create(string fromUser, IEnumerable<string> toUsers, string subject, string message,
            DateTime? dueDate, string transactionType, string transactionNumber, string custSupNumber, string custSupName)
        {
            // Blank names are dropped, and the rest are trimmed and de-duplicated ignoring case.
            // So " bob", "BOB" and "" give one recipient, and the first spelling is kept.
            List<string> recipients = (toUsers ?? Enumerable.Empty<string>())
                .Where(u => !string.IsNullOrWhiteSpace(u)).Select(u => u.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (recipients.Count == 0)
                throw new ArgumentException("A task needs a user to send it to.", "toUsers");
            if (string.IsNullOrWhiteSpace(subject))
                throw new ArgumentException("A task needs a subject.", "subject");

            using (TasksDataContext db = new TasksDataContext())
            {
                int? todoId = null;
                // A link row is written only when a party or a document number is given; a
                // document type alone does not create one.
                if (!string.IsNullOrWhiteSpace(custSupNumber) || !string.IsNullOrWhiteSpace(transactionNumber))
                {
                    ToDoTable link = new ToDoTable
                    {
                        CustSupNum = (custSupNumber ?? "").Trim(),
                        TransNumber = (transactionNumber ?? "").Trim(),
                        Type = (transactionType ?? "").Trim()
                    };
                    db.ToDoTables.InsertOnSubmit(link);
                    // This is submitted on its own first so that the database assigns link.ID
                    // before the tasks that refer to it are built.
                    db.SubmitChanges();
                    todoId = link.ID;
                }

                List<TaskItem> items = recipients.Select(u => new TaskItem
                {
                    ToDoID = todoId,
                    TaskDate = DateTime.Now,
                    FromUser = fromUser,
                    ToUser = u,
                    Subject = subject.Trim(),
                    Message = message ?? "",
                    CustSupName = custSupName ?? "",
                    DueDate = dueDate,
                    Status = TaskItem.StatusNew
                }).ToList();
                // All the tasks go in one SubmitChanges, after which each item carries its
                // generated ID.
                db.Tasks.InsertAllOnSubmit(items);
                db.SubmitChanges();
                return items.Select(t => t.ID).ToList();
            }
        }

        /// <summary>
        /// Answers a task: the reply goes to the task's sender, on the same party and document.
        /// </summary>
        public static int Reply(int taskId, string fromUser, string message)
        {
            using (TasksDataContext db = new TasksDataContext())
            {
                // Single throws when no task has this ID.
                TaskItem original = db.Tasks.Single(t => t.ID == taskId);
                // The reply goes back to the original sender and keeps the link, party name and
                // due date. It adds "RE: " only once, so replying to "RE: Stock" keeps that
                // subject.
                TaskItem reply = new TaskItem
                {
                    ToDoID = original.ToDoID,
                    ParentID = original.ID,
                    TaskDate = DateTime.Now,
                    FromUser = fromUser,
                    ToUser = original.FromUser,
                    Subject = original.Subject.StartsWith("RE: ") ? original.Subject : "RE: " + original.Subject,
                    Message = message ?? "",
                    CustSupName = original.CustSupName,
                    DueDate = original.DueDate,
                    Status = TaskItem.StatusNew
                };
                // Answering a new task also marks it read, and that change is saved by the same
                // SubmitChanges as the reply.
                if (original.Status == TaskItem.StatusNew)
                    original.Status = TaskItem.StatusRead;
                db.Tasks.InsertOnSubmit(reply);
                db.SubmitChanges();
                return reply.ID;
            }
        }

        public static void MarkRead(int taskId)
        {
            SetStatus(taskId, TaskItem.StatusRead, null);
        }

        public static void Close(int taskId)
        {
            SetStatus(taskId, TaskItem.StatusClosed, DateTime.Now);
        }

        private static void SetStatus(int taskId, string status, DateTime? closed)
        {
            using (TasksDataContext db = new TasksDataContext())
            {
                TaskItem task = db.Tasks.Single(t => t.ID == taskId);
                // A closed task is left as it is, so MarkRead cannot reopen it and closing twice
                // keeps the first ClosedDate.
                if (task.Status == TaskItem.StatusClosed) return;
                task.Status = status;
                // MarkRead passes null here, so it writes an empty ClosedDate.
                task.ClosedDate = closed;
                db.SubmitChanges();
            }
        }
    }
}
