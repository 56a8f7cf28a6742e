using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using MelvinixDataLib;
using MelvinixTasks.Tasks.Task;

namespace MelvinixTasks.Infrastructure.Db
{
    /// <summary>
    /// The tasks and their links to parties and documents, in the NewDataSQL database.
    /// </summary>
    [Database(Name = "NewDataSQL")]
    public class TasksDataContext : DataContext
    {
        /// <summary>
        /// One attribute mapping is shared by every instance of the context.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Reads the NewDataSQL connection string from the application settings; the other
        /// constructors take a connection string or a connection instead.
        /// </summary>
        public TasksDataContext() : base(global::melvinix.Properties.Settings.Default.NewDataSQLConnectionString, mappingSource)
        {
        }

        public TasksDataContext(string connection) : base(connection, mappingSource)
        {
        }

        public TasksDataContext(IDbConnection connection) : base(connection, mappingSource)
        {
        }

        public Table<TaskItem> Tasks
        {
            get { return this.GetTable<TaskItem>(); }
        }

        public Table<ToDoTable> ToDoTables
        {
            get { return this.GetTable<ToDoTable>(); }
        }
    }
}
