using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.Customer")]
    public partial class Customer
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public bool Account { get; set; }
        [Column] public string AccountNumber { get; set; }
        [Column] public string Address1 { get; set; }
        [Column] public string Address2 { get; set; }
        [Column] public string Address3 { get; set; }
        [Column] public string Address4 { get; set; }
        [Column] public string AddressCode { get; set; }
        [Column] public double Ageing01 { get; set; }
        [Column] public double Ageing02 { get; set; }
        [Column] public double Ageing03 { get; set; }
        [Column] public double Ageing04 { get; set; }
        [Column] public double Ageing05 { get; set; }
        [Column] public bool? AllowConsignment { get; set; }
        [Column] public double CreditBalance { get; set; }
        [Column] public double? CreditLimit { get; set; }
        [Column] public string Currency { get; set; }
        [Column] public string CustomerName { get; set; }
        [Column] public string CustomerNumber { get; set; }
        [Column] public string CustomertFirstName { get; set; }
        [Column] public double? Discount { get; set; }
        [Column] public string EmailAddress { get; set; }
        [Column] public bool? Hold { get; set; }
        [Column] public string IdCoNo { get; set; }
        [Column] public string Initial { get; set; }
        [Column] public bool? IsInternational { get; set; }
        [Column] public bool? IsWholesale { get; set; }
        [Column] public string LegalDocNumber { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public byte[] Signature { get; set; }
        [Column] public string TelCellNumber { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string VatNumber { get; set; }
        [Column] public bool? Vatable { get; set; }
        [Column] public bool Alert { get; set; }
        [Column] public bool AllowLoyalty { get; set; }
        [Column] public bool LegalActionTaken { get; set; }
        [Column] public string PINQuestion { get; set; }
    }
}
