/*
 * Maps FileMetaData rows: a database-generated ID, the FileID of the stored file, and its KeyValue
 * document type.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDMS
{
    [Table(Name = "dbo.FileMetaData")]
    public partial class FileMetaData
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public Guid FileID { get; set; }
        [Column] public string KeyValue { get; set; }
    }
}
