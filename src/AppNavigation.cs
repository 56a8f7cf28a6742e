/*
 * Opens the screens of the maker's modules that the documents reach through an interface (a new
 * task on a document, a job card), so that a document screen needs no reference to the module's
 * form class. Partial: other areas add their own Create methods in their own files.
 */
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>A new task on a document or party (MelvinixTasks.frmTask).</summary>
    public interface ITaskForm
    {
        int iAction { get; set; }
        string iTransactionType { get; set; }
        string iTransactionNumber { get; set; }
        string iCustSupNumber { get; set; }
        string iName { get; set; }
        string AdditionalRecipient { get; set; }
        bool IsfromMainTask { get; set; }
        FormStartPosition StartPosition { get; set; }
        FormBorderStyle FormBorderStyle { get; set; }
        bool TopMost { get; set; }
        void BringToFront();
        void Show();
        DialogResult ShowDialog();
    }

    /// <summary>An existing job card, opened by its number (MelvinixJC.frmJobCardN).</summary>
    public interface IJobCardForm
    {
        string sJobNumber { get; set; }
        void Show();
    }

    public static partial class AppNavigation
    {
        private class TaskForm : MelvinixTasks.frmTask, ITaskForm { }

        private class JobCardForm : MelvinixJC.frmJobCardN, IJobCardForm { }

        public static ITaskForm CreateTask()
        {
            return new TaskForm();
        }

        public static IJobCardForm CreateJobCard()
        {
            return new JobCardForm();
        }
    }
}
