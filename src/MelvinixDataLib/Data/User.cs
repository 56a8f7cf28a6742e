/*
 * Maps dbo.Users rows for LINQ to SQL: a user's login name, passwords, personal details, default
 * warehouse, invoice and quote permission flags, and salesman and technician settings with
 * commission percentages and sales targets.
 */
using System;
using System.Data.Linq.Mapping;

namespace MelvinixDataLib
{
    [Table(Name = "dbo.Users")]
    public partial class User
    {
        [Column] public bool InvoiceAmend { get; set; }
        [Column] public bool InvoiceDiscount { get; set; }
        /// <summary>
        /// InvoiceMax is nullable, so a row may hold no InvoiceMax value at all; nothing in this
        /// class applies it.
        /// </summary>
        [Column] public double? InvoiceMax { get; set; }
        [Column] public bool InvoicePriceOverride { get; set; }
        [Column] public bool IsSupervisor { get; set; }
        [Column] public bool QuoteAllowDiscount { get; set; }
        [Column] public bool QuotePriceOverride { get; set; }
        [Column] public string Username { get; set; }
        /// <summary>
        /// The key is UserID, unlike the ID key the other mapped classes here use.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int UserID { get; set; }
        [Column] public string DefaultWarehouse { get; set; }
        [Column] public string Password { get; set; }
        [Column] public bool Active { get; set; }
        [Column] public string CellNumber { get; set; }
        /// <summary>
        /// Four commission percentage columns and three sales targets, all nullable; this class
        /// does not link any percentage to a target.
        /// </summary>
        [Column] public double? CommissionPerc { get; set; }
        [Column] public double? CommissionPerc1 { get; set; }
        [Column] public double? CommissionPerc2 { get; set; }
        [Column] public double? CommissionPerc3 { get; set; }
        [Column] public string EMail { get; set; }
        [Column] public bool EnableCommStruct { get; set; }
        [Column] public bool ExternalSalesman { get; set; }
        [Column] public string FACPassword { get; set; }
        [Column] public string Firstname { get; set; }
        [Column] public string Initial { get; set; }
        /// <summary>
        /// LastCommPaid is nullable and is the only date column in the class.
        /// </summary>
        [Column] public DateTime? LastCommPaid { get; set; }
        [Column] public string Notes { get; set; }
        [Column] public bool POSOnly { get; set; }
        [Column] public bool Salesman { get; set; }
        [Column] public double? SalesTarget1 { get; set; }
        [Column] public double? SalesTarget2 { get; set; }
        [Column] public double? SalesTarget3 { get; set; }
        [Column] public string SuperPassword { get; set; }
        [Column] public string Surname { get; set; }
        [Column] public bool Technician { get; set; }
        [Column] public double? TechniciansCost { get; set; }
        [Column] public string Title { get; set; }
    }
}
