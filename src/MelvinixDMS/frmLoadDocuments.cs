/*
 * Supplies a documents window's data. With FileID set, it returns that file's metadata rows;
 * otherwise it returns the files listed for EntityNumber, each with its document type.
 * LicensedModuleForm ties the window to PubClass.DocManM.
 */
using System;
using System.Linq;
using MelvinixShared;

namespace MelvinixDMS
{
    /// <summary>The documents of an entity (or one file by FileID); licensed by PubClass.DocManM.</summary>
    public class frmLoadDocuments : LicensedModuleForm
    {
        public string DocCat { get; set; }
        public string DocType { get; set; }
        public string EntityNumber { get; set; }
        public bool IsFromExternal { get; set; }
        public Guid FileID { get; set; }

        public frmLoadDocuments() : base("Document Management", () => global::melvinix.PubClass.DocManM, "Documents")
        {
        }

        protected override object LoadModuleData()
        {
            // Guid.Empty is the default, so an unset FileID falls through to the entity list.
            if (FileID != Guid.Empty)
                using (MelvinixDMSDataContext db = new MelvinixDMSDataContext())
                    return db.FileMetaDatas.Where(m => m.FileID == FileID).ToList();
            return Classes.DMS.GetFileListEntityNumber(EntityNumber);
        }
    }
}
