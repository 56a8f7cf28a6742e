using System;
using System.Linq;

namespace MelvinixDMS.Classes
{
    /// <summary>One stored document of the document store (table Files): its original file name and its content.</summary>
    public class FileDMS
    {
        public Guid Id { get; set; }
        public string OriginalName { get; set; }
        public byte[] FileData { get; set; }

        /// <summary>The stored file with that id, or null when there is none.</summary>
        public static FileDMS GetItem(Guid id)
        {
            using (MelvinixDMSDataContext db = new MelvinixDMSDataContext())
            {
                return db.ExecuteQuery<FileDMS>("SELECT Id, OriginalName, FileData FROM Files WHERE Id = {0}", id).FirstOrDefault();
            }
        }
    }
}
