/*
 * Maps rows of dbo.DefaultPrinter, holding printer names beside a CPUID and UserName string.
 */
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.DefaultPrinter")]
    public partial class DefaultPrinter
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CPUID { get; set; }
        /// <summary>
        /// A member can't share its class's name, so Name ties DefaultPrinter1 to the column
        /// DefaultPrinter.
        /// </summary>
        [Column(Name = "DefaultPrinter")] public string DefaultPrinter1 { get; set; }
        [Column] public string LabelPrinter { get; set; }
        [Column] public string ReceiptPrinter { get; set; }
        [Column] public string UserName { get; set; }
    }
}
