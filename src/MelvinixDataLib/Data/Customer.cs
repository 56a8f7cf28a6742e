/*
 * Maps rows of dbo.Customer to one wide object holding contact, account, credit, legal and banking
 * columns, with ID as the key the database assigns on insert. Nullable types such as bool?,
 * double?, int? and DateTime? carry NULL both ways; each plain bool and double column starts at
 * false or 0 on a new customer and cannot load a NULL. This class declares no associations, so a
 * customer is matched to other tables' rows only by queries on its string columns such as
 * CustomerNumber.
 */
using System;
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
        /// <summary>
        /// The five Ageing columns are plain double, so each is 0 on a new customer until set.
        /// </summary>
        [Column] public double Ageing01 { get; set; }
        [Column] public double Ageing02 { get; set; }
        [Column] public double Ageing03 { get; set; }
        [Column] public double Ageing04 { get; set; }
        [Column] public double Ageing05 { get; set; }
        /// <summary>
        /// AllowConsignment, Hold, IsInternational, IsWholesale, Vatable and IsActive are bool? and
        /// can be null, which is neither true nor false in a check such as Hold == true.
        /// </summary>
        [Column] public bool? AllowConsignment { get; set; }
        /// <summary>
        /// CreditBalance is a plain double while CreditLimit is double?, so a comparison between
        /// them must decide what a null limit means.
        /// </summary>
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
        /// <summary>
        /// Signature maps a binary column to a byte array, which is null when the column holds
        /// NULL.
        /// </summary>
        [Column] public byte[] Signature { get; set; }
        [Column] public string TelCellNumber { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string VatNumber { get; set; }
        [Column] public bool? Vatable { get; set; }
        /// <summary>
        /// Alert, AllowLoyalty and LegalActionTaken are plain bool, false on a new customer until
        /// set.
        /// </summary>
        [Column] public bool Alert { get; set; }
        [Column] public bool AllowLoyalty { get; set; }
        [Column] public bool LegalActionTaken { get; set; }
        [Column] public string PINQuestion { get; set; }
        [Column] public string AccountHolder { get; set; }
        [Column] public string AccountType { get; set; }
        [Column] public bool AllowMarketing { get; set; }
        [Column] public string Bank { get; set; }
        [Column] public string BankAccountNumber { get; set; }
        [Column] public string BranchCode { get; set; }
        [Column] public bool ChargeInterest { get; set; }
        [Column] public string City { get; set; }
        /// <summary>
        /// CreateDate is a string column, not a DateTime like InterestDate or LegalActionDate, so
        /// sorting or comparing it works on its text.
        /// </summary>
        [Column] public string CreateDate { get; set; }
        [Column] public bool EMNotify { get; set; }
        [Column] public bool EnforceCreditLimit { get; set; }
        [Column] public DateTime? InterestDate { get; set; }
        [Column] public bool? IsActive { get; set; }
        [Column] public bool IsBranch { get; set; }
        [Column] public double? LastCrAmount { get; set; }
        [Column] public double? LegalActionAmount { get; set; }
        [Column] public DateTime? LegalActionDate { get; set; }
        [Column] public string LegalActionStatus { get; set; }
        [Column] public DateTime? LegalDocExpiryDate { get; set; }
        [Column] public bool LegalDocsRequired { get; set; }
        /// <summary>
        /// PaymentTerms and SettlementTerms are int? and may be null on a loaded customer.
        /// </summary>
        [Column] public int? PaymentTerms { get; set; }
        [Column] public bool PrintProformaSerials { get; set; }
        [Column] public bool PrintStatement { get; set; }
        [Column] public string Province { get; set; }
        [Column] public bool SMSNotify { get; set; }
        [Column] public string Salesman { get; set; }
        [Column] public int? SettlementTerms { get; set; }
        [Column] public string SignPIN { get; set; }
        [Column] public string StatementStatus { get; set; }
        [Column] public string Suburb { get; set; }
        [Column] public string LoyaltyCardNumber { get; set; }
        [Column] public string CompanyRegNumber { get; set; }
        [Column] public string LegalActionNotes { get; set; }
        [Column] public string PostalAddress1 { get; set; }
        [Column] public string PostalAddress2 { get; set; }
        [Column] public string PostalAddress3 { get; set; }
        [Column] public string PostalAddress4 { get; set; }
        [Column] public string PostalAddressCode { get; set; }
        [Column] public string RefNo { get; set; }
        [Column] public string TelFaxCode { get; set; }
        [Column] public string TelFaxNumber { get; set; }
        [Column] public string TelHomeCode { get; set; }
        [Column] public string TelHomeNumber { get; set; }
        [Column] public string TelWorkCode { get; set; }
        [Column] public string TelWorkNumber { get; set; }
    }
}
