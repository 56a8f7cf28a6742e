using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MelvinixDMS.Classes
{
    /// <summary>
    /// The document store (database MelvinixDMS): each file belongs to an entity (customer,
    /// supplier, GRV number) and its metadata row gives the document type as KeyValue.
    /// </summary>
    public static class DMS
    {
        public class FileList
        {
            public Guid Id { get; set; }
            public string EntityNumber { get; set; }
            public string DocType { get; set; }
        }

        /// <summary>On when the document module is licensed and its database is configured.</summary>
        public static bool IsDMSDatabaseEnabled()
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"];
            return global::melvinix.PubClass.DocManM && cs != null && !string.IsNullOrWhiteSpace(cs.ConnectionString);
        }

        public static List<FileList> GetFileListEntityNumber(string entityNumber)
        {
            using (MelvinixDMSDataContext db = new MelvinixDMSDataContext())
            {
                List<Guid> ids = db.ExecuteQuery<Guid>("SELECT Id FROM Files WHERE EntityNumber = {0}", entityNumber).ToList();
                List<FileMetaData> meta = ids.Count == 0 ? new List<FileMetaData>() : db.FileMetaDatas.Where(m => ids.Contains(m.FileID)).ToList();
                return ids.Select(id => new FileList
                {
                    Id = id,
                    EntityNumber = entityNumber,
                    DocType = meta.Where(m => m.FileID == id).Select(m => m.KeyValue).FirstOrDefault() ?? ""
                }).ToList();
            }
        }

        /// <summary>The file of the entity with that document type, or Guid.Empty when there is none.</summary>
        public static Guid GetFileGUIDByDocTypeANDEntityNumber(string entityNumber, string docType)
        {
            return GetFileListEntityNumber(entityNumber).Where(f => f.DocType == docType).Select(f => f.Id).FirstOrDefault();
        }

        /// <summary>Shows a stored document; the module must be licensed.</summary>
        public static void ViewFile(Guid fileId)
        {
            if (!global::melvinix.PubClass.DocManM)
            {
                XtraMessageBox.Show(MelvinixShared.LicensedModuleForm.NotLicensedText("Document Management"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (frmLoadDocuments f = new frmLoadDocuments { FileID = fileId })
                f.ShowDialog();
        }
    }
}
