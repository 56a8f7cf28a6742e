-- NewDataSQL: the main database of the program: MelvinixDataContext and its older name FeroxDataContext,
-- LINQDataContext, MainLINQDataContext, MyBonusDataContext, RifleSureDataContext, HistoryDCDataContext.
-- Tables and columns are those the mappings and the own SQL of the program uses; the seed at the end is the
-- least a start needs. No module licence flag is set here.

CREATE TABLE [dbo].[AccountsPayable] (
    [AmountPaid] float NULL,
    [Balance] decimal(18,4) NULL,
    [Cash] bit NOT NULL DEFAULT 0,
    [Cheque] bit NOT NULL DEFAULT 0,
    [DatePaid] datetime NULL,
    [DiscountDueDate] datetime NULL,
    [EFT] bit NOT NULL DEFAULT 0,
    [ExchRate] float NULL,
    [GRVDate] datetime NULL,
    [GRVNumber] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IntAmountPaid] float NOT NULL DEFAULT 0,
    [IntBalance] float NOT NULL DEFAULT 0,
    [IntTotal] float NULL,
    [InvDueDate] datetime NULL,
    [IsImportCost] bit NOT NULL DEFAULT 0,
    [IsInternational] bit NOT NULL DEFAULT 0,
    [OtherCredit] decimal(18,4) NULL,
    [OtherDebit] decimal(18,4) NULL,
    [PODate] datetime NULL,
    [PONumber] nvarchar(255) NULL,
    [PaidInFull] bit NOT NULL DEFAULT 0,
    [PaymentRef] nvarchar(255) NULL,
    [SupInvDate] datetime NOT NULL DEFAULT GETDATE(),
    [SupInvExl] decimal(18,4) NOT NULL DEFAULT 0,
    [SupInvNo] nvarchar(255) NULL,
    [SupInvTotal] decimal(18,4) NOT NULL DEFAULT 0,
    [SupInvVAT] decimal(18,4) NOT NULL DEFAULT 0,
    [SupplierNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[AuditTrailTA] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ActionType] nvarchar(255) NULL,
    [DateAndTime] datetime NULL,
    [NewValue] nvarchar(255) NULL,
    [ObjectID] nvarchar(255) NULL,
    [ObjectType] nvarchar(255) NULL,
    [OldValue] nvarchar(255) NULL,
    [Reason] nvarchar(255) NULL,
    [UserName] nvarchar(255) NULL,
    [FunctionType] nvarchar(255) NULL,
    [Reference] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL
);
CREATE TABLE [dbo].[CashDisb] (
    [DisbAmount] float NULL,
    [DisbursementNo] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SupplierNumber] nvarchar(255) NULL,
    [PaymentNumber] nvarchar(255) NULL,
    [DisbDate] datetime NULL
);
CREATE TABLE [dbo].[CashDisbPay] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DisbursementNo] nvarchar(255) NULL,
    [RemitAmount] float NULL,
    [SupInvNo] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CCVHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CAddress1] nvarchar(255) NULL,
    [CAddress2] nvarchar(255) NULL,
    [CAddress3] nvarchar(255) NULL,
    [CAddress4] nvarchar(255) NULL,
    [CAddressCode] nvarchar(255) NULL,
    [CCVDate] datetime NULL,
    [CCVNumber] nvarchar(255) NULL,
    [CCVType] nvarchar(255) NULL,
    [CNotes] nvarchar(max) NULL,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [DISPNotePrinted] bit NULL,
    [DISPNoteRequired] bit NOT NULL DEFAULT 0,
    [Exclusive] float NULL,
    [GINRequired] bit NOT NULL DEFAULT 0,
    [GRVNumber] nvarchar(255) NULL,
    [Inclusive] float NULL,
    [IsConsignment] bit NULL,
    [NoVat] bit NULL,
    [PONumber] nvarchar(255) NULL,
    [Posted] bit NOT NULL DEFAULT 0,
    [Processed] bit NOT NULL DEFAULT 0,
    [ProcessedDate] datetime NULL,
    [SAddress1] nvarchar(255) NULL,
    [SAddress2] nvarchar(255) NULL,
    [SAddress3] nvarchar(255) NULL,
    [SAddress4] nvarchar(255) NULL,
    [SAddressCode] nvarchar(255) NULL,
    [SNotes] nvarchar(max) NULL,
    [SubTotal] float NOT NULL DEFAULT 0,
    [SupAccountNumber] nvarchar(255) NULL,
    [SupCreditNoteNo] nvarchar(255) NULL,
    [SupInvNumber] nvarchar(255) NULL,
    [SupplierName] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [TransactionClosed] bit NULL,
    [User] nvarchar(255) NULL,
    [VAT] float NULL
);
CREATE TABLE [dbo].[CCVLine] (
    [AliasItemcode] nvarchar(255) NULL,
    [CCVLineID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CCVNumber] nvarchar(255) NULL,
    [Colour] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [Quantity] float NULL,
    [UnitPrice] float NULL,
    [Dispatched] bit NOT NULL DEFAULT 0,
    [GINNumber] nvarchar(255) NULL,
    [GRVQty] float NOT NULL DEFAULT 0,
    [InventoryType] nvarchar(255) NULL,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [POQty] float NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [Received] bit NOT NULL DEFAULT 0,
    [SerialNumber] nvarchar(255) NULL,
    [Size] nvarchar(255) NULL,
    [TAX] float NOT NULL DEFAULT 0,
    [Total] float NULL,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CCVSerials] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CCVNumber] nvarchar(255) NULL,
    [FARegID] int NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CodeLinksGT] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InventoryGroup] nvarchar(255) NULL,
    [InventoryType] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CodeLinksTB] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InventoryBrand] nvarchar(255) NULL,
    [InventoryType] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CodeLookup] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Code1] nvarchar(255) NULL,
    [CodeText] nvarchar(255) NULL,
    [CodeType] nvarchar(255) NULL
);
CREATE TABLE [dbo].[Codes] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Active] bit NOT NULL DEFAULT 0,
    [Code1] nvarchar(255) NULL,
    [CodeNo1] nvarchar(255) NULL,
    [CodeNo2] nvarchar(255) NULL,
    [CodeNo3] nvarchar(255) NULL,
    [CodeText] nvarchar(255) NULL,
    [CodeType] nvarchar(255) NULL,
    [CoreListTarget] decimal(18,4) NOT NULL DEFAULT 0,
    [LinkGroup] nvarchar(255) NULL,
    [ModDate] nvarchar(255) NULL,
    [WebLinkID] nvarchar(255) NULL
);
CREATE TABLE [dbo].[Consignments] (
    [AliasItemcode] nvarchar(255) NULL,
    [BranchCodeFrom] nvarchar(255) NULL,
    [BranchCodeTo] nvarchar(255) NULL,
    [ConsInvDate] datetime NULL,
    [ConsInvNo] nvarchar(255) NULL,
    [Destination] nvarchar(255) NULL,
    [DocType] nvarchar(255) NULL,
    [DocumentNo] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvCost] float NOT NULL DEFAULT 0,
    [Paid] bit NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [TransDate] datetime NULL,
    [TransQty] float NOT NULL DEFAULT 0,
    [TransTotal] float NOT NULL DEFAULT 0,
    [UnitCostPrice] float NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CreditExchangeCreditLine] (
    [AliasItemcode] nvarchar(255) NULL,
    [CNLineID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Colour] nvarchar(255) NULL,
    [CreditExchangeNumber] nvarchar(255) NULL,
    [CreditQty] float NOT NULL DEFAULT 0,
    [Quantity] float NULL,
    [Description] nvarchar(max) NULL,
    [InvoiceQty] float NULL,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [Serialnumber] nvarchar(255) NULL,
    [Size] nvarchar(255) NULL,
    [TAX] float NOT NULL DEFAULT 0,
    [Total] float NULL,
    [UnitPrice] float NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CreditExchangeHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [Closed] bit NOT NULL DEFAULT 0,
    [CreditExchangeDate] datetime NULL,
    [CreditExchangeNumber] nvarchar(255) NULL,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [ExchInvDate] datetime NULL,
    [ExclusiveCred] float NOT NULL DEFAULT 0,
    [ExclusiveInv] float NOT NULL DEFAULT 0,
    [InclusiveCred] float NOT NULL DEFAULT 0,
    [InclusiveInv] float NOT NULL DEFAULT 0,
    [InvInvoiceDate] datetime NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [Invoiced] bit NOT NULL DEFAULT 0,
    [IsWholeSale] bit NOT NULL DEFAULT 0,
    [NewInvoiceNumber] nvarchar(255) NULL,
    [NoVat] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [PaymentMethod] nvarchar(255) NULL,
    [PaymentType] nvarchar(255) NULL,
    [Salesman] nvarchar(255) NULL,
    [TotalExchange] float NOT NULL DEFAULT 0,
    [UserName] nvarchar(255) NULL,
    [VATCred] float NOT NULL DEFAULT 0,
    [VATInv] float NOT NULL DEFAULT 0,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CreditExchangeInvoiceLine] (
    [AliasItemcode] nvarchar(255) NULL,
    [Colour] nvarchar(255) NULL,
    [ConsQty] float NOT NULL DEFAULT 0,
    [CreditExchangeNumber] nvarchar(255) NULL,
    [Quantity] float NULL,
    [UnitPrice] float NULL,
    [Description] nvarchar(max) NULL,
    [Discount] float NULL,
    [DiscountedTotal] float NULL,
    [ILineID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvQty] float NOT NULL DEFAULT 0,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [IsConsignment] bit NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [Serialnumber] nvarchar(255) NULL,
    [Size] nvarchar(255) NULL,
    [TAX] float NOT NULL DEFAULT 0,
    [Total] float NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CreditNoteHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreditNoteDate] datetime NULL,
    [CreditNoteNumber] nvarchar(255) NULL,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [Warehouse] nvarchar(255) NULL,
    [AccountNumber] nvarchar(255) NULL,
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [Exclusive] float NOT NULL DEFAULT 0,
    [Inclusive] float NULL,
    [IsConsignment] bit NOT NULL DEFAULT 0,
    [IsWholeSale] bit NOT NULL DEFAULT 0,
    [JobNumber] nvarchar(255) NULL,
    [NoVat] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [OrderNumber] nvarchar(255) NULL,
    [Posted] bit NOT NULL DEFAULT 0,
    [Printed] bit NOT NULL DEFAULT 0,
    [Rounding] float NOT NULL DEFAULT 0,
    [Salesman] nvarchar(255) NULL,
    [SubTotal] float NOT NULL DEFAULT 0,
    [UseAddr2] bit NOT NULL DEFAULT 0,
    [User] nvarchar(255) NULL,
    [VAT] float NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[CreditNoteLine] (
    [AliasItemcode] nvarchar(255) NULL,
    [CNLineID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreditNoteNumber] nvarchar(255) NULL,
    [CreditQty] decimal(18,4) NULL,
    [Description] nvarchar(max) NULL,
    [InvoiceQty] float NULL,
    [PartNumber] nvarchar(255) NULL,
    [Quantity] float NULL,
    [Serialnumber] nvarchar(255) NULL,
    [TAX] float NULL,
    [Total] float NOT NULL DEFAULT 0,
    [Unit_Price] float NULL,
    [Warehouse] nvarchar(255) NULL,
    [Colour] nvarchar(255) NULL,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [Size] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CreditNoteSerials] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreditNoteNumber] nvarchar(255) NULL,
    [PartNumber] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CustConsignments] (
    [CustomerNumber] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WareHouse] nvarchar(255) NULL,
    [DocumentNo] nvarchar(255) NULL,
    [DocType] nvarchar(255) NULL,
    [PartNumber] nvarchar(255) NULL,
    [TransQty] float NOT NULL DEFAULT 0,
    [UnitCostPrice] float NOT NULL DEFAULT 0,
    [TransTotal] float NOT NULL DEFAULT 0,
    [Destination] nvarchar(255) NULL,
    [InvCost] float NOT NULL DEFAULT 0,
    [ConsInvNo] nvarchar(255) NULL,
    [AliasItemcode] nvarchar(255) NULL,
    [TransDate] datetime NULL
);
CREATE TABLE [dbo].[Customer] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Account] bit NOT NULL DEFAULT 0,
    [AccountNumber] nvarchar(255) NULL,
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [Ageing01] float NOT NULL DEFAULT 0,
    [Ageing02] float NOT NULL DEFAULT 0,
    [Ageing03] float NOT NULL DEFAULT 0,
    [Ageing04] float NOT NULL DEFAULT 0,
    [Ageing05] float NOT NULL DEFAULT 0,
    [AllowConsignment] bit NULL,
    [CreditBalance] float NOT NULL DEFAULT 0,
    [CreditLimit] float NULL,
    [Currency] nvarchar(255) NULL,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [CustomertFirstName] nvarchar(255) NULL,
    [Discount] float NULL,
    [EmailAddress] nvarchar(255) NULL,
    [Hold] bit NULL,
    [IdCoNo] nvarchar(255) NULL,
    [Initial] nvarchar(255) NULL,
    [IsInternational] bit NULL,
    [IsWholesale] bit NULL,
    [LegalDocNumber] nvarchar(255) NULL,
    [Notes] nvarchar(max) NULL,
    [Signature] varbinary(max) NULL,
    [TelCellNumber] nvarchar(255) NULL,
    [Title] nvarchar(255) NULL,
    [VatNumber] nvarchar(255) NULL,
    [Vatable] bit NULL,
    [Alert] bit NOT NULL DEFAULT 0,
    [AllowLoyalty] bit NOT NULL DEFAULT 0,
    [LegalActionTaken] bit NOT NULL DEFAULT 0,
    [PINQuestion] nvarchar(255) NULL,
    [EnforceCreditLimit] bit NOT NULL DEFAULT 0,
    [AccountHolder] nvarchar(255) NULL,
    [AccountType] nvarchar(255) NULL,
    [AllowMarketing] bit NOT NULL DEFAULT 0,
    [Bank] nvarchar(255) NULL,
    [BankAccountNumber] nvarchar(255) NULL,
    [BranchCode] nvarchar(255) NULL,
    [ChargeInterest] bit NOT NULL DEFAULT 0,
    [City] nvarchar(255) NULL,
    [CreateDate] nvarchar(255) NULL,
    [EMNotify] bit NOT NULL DEFAULT 0,
    [InterestDate] datetime NULL,
    [IsActive] bit NULL DEFAULT 1,
    [IsBranch] bit NOT NULL DEFAULT 0,
    [LastCrAmount] float NULL,
    [LegalActionDate] datetime NULL,
    [LegalActionStatus] nvarchar(255) NULL,
    [LegalDocExpiryDate] datetime NULL,
    [LegalDocsRequired] bit NOT NULL DEFAULT 0,
    [PaymentTerms] int NULL,
    [PrintStatement] bit NOT NULL DEFAULT 0,
    [Province] nvarchar(255) NULL,
    [SMSNotify] bit NOT NULL DEFAULT 0,
    [SettlementTerms] int NULL,
    [SignPIN] nvarchar(255) NULL,
    [StatementStatus] nvarchar(255) NULL,
    [Suburb] nvarchar(255) NULL,
    [LegalActionAmount] float NULL,
    [LegalNotes] nvarchar(255) NULL,
    [LoyaltyCardNumber] nvarchar(255) NULL,
    [LoyaltyCommunity] nvarchar(255) NULL,
    [PrintProformaSerials] bit NOT NULL DEFAULT 0,
    [Salesman] nvarchar(255) NULL,
    [BalanceThis01] float NULL,
    [BalanceThis02] float NULL,
    [BalanceThis03] float NULL,
    [BalanceThis04] float NULL,
    [BalanceThis05] float NULL,
    [BalanceThis06] float NULL,
    [BalanceThis07] float NULL,
    [BalanceThis08] float NULL,
    [BalanceThis09] float NULL,
    [BalanceThis10] float NULL,
    [BalanceThis11] float NULL,
    [BalanceThis12] float NULL,
    [BalanceLast01] float NULL,
    [BalanceLast02] float NULL,
    [BalanceLast03] float NULL,
    [BalanceLast04] float NULL,
    [BalanceLast05] float NULL,
    [BalanceLast06] float NULL,
    [BalanceLast07] float NULL,
    [BalanceLast08] float NULL,
    [BalanceLast09] float NULL,
    [BalanceLast10] float NULL,
    [BalanceLast11] float NULL,
    [BalanceLast12] float NULL,
    [CurrentBalance] float NOT NULL DEFAULT 0,
    [SalesThis01] float NULL,
    [SalesThis02] float NULL,
    [SalesThis03] float NULL,
    [SalesThis04] float NULL,
    [SalesThis05] float NULL,
    [SalesThis06] float NULL,
    [SalesThis07] float NULL,
    [SalesThis08] float NULL,
    [SalesThis09] float NULL,
    [SalesThis10] float NULL,
    [SalesThis11] float NULL,
    [SalesThis12] float NULL,
    [SalesLast01] float NULL,
    [SalesLast02] float NULL,
    [SalesLast03] float NULL,
    [SalesLast04] float NULL,
    [SalesLast05] float NULL,
    [SalesLast06] float NULL,
    [SalesLast07] float NULL,
    [SalesLast08] float NULL,
    [SalesLast09] float NULL,
    [SalesLast10] float NULL,
    [SalesLast11] float NULL,
    [SalesLast12] float NULL,
    [CompanyRegNumber] nvarchar(255) NULL,
    [LegalActionNotes] nvarchar(255) NULL,
    [PostalAddress1] nvarchar(255) NULL,
    [PostalAddress2] nvarchar(255) NULL,
    [PostalAddress3] nvarchar(255) NULL,
    [PostalAddress4] nvarchar(255) NULL,
    [PostalAddressCode] nvarchar(255) NULL,
    [RefNo] nvarchar(255) NULL,
    [TelFaxCode] nvarchar(255) NULL,
    [TelFaxNumber] nvarchar(255) NULL,
    [TelHomeCode] nvarchar(255) NULL,
    [TelHomeNumber] nvarchar(255) NULL,
    [TelWorkCode] nvarchar(255) NULL,
    [TelWorkNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CustomerCommunication] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerNumber] nvarchar(255) NULL,
    [TelCellNumber] nvarchar(255) NULL,
    [EmailAddress] nvarchar(255) NULL,
    [TypeSMS] bit NOT NULL DEFAULT 0,
    [TypeMAIL] bit NOT NULL DEFAULT 0,
    [Subject] nvarchar(255) NULL,
    [Message] nvarchar(max) NULL,
    [Sender] nvarchar(255) NULL,
    [CommDate] datetime NULL
);
CREATE TABLE [dbo].[CustomerEmailAddress] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerNumber] nvarchar(255) NULL,
    [Designation] nvarchar(255) NULL,
    [EmailAddres] nvarchar(255) NULL
);
CREATE VIEW [dbo].[CustomerLookup] AS
SELECT [ID] AS [CustID], [CustomerName], [CustomerNumber], [CustomertFirstName], [IdCoNo], [Initial], [IsActive], [IsInternational], [IsWholesale], [TelCellNumber], [BranchCode]
FROM [dbo].[Customer];
CREATE TABLE [dbo].[DefaultPrinter] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CPUID] nvarchar(255) NULL,
    [DefaultPrinter] nvarchar(255) NULL,
    [LabelPrinter] nvarchar(255) NULL,
    [ReceiptPrinter] nvarchar(255) NULL,
    [UserName] nvarchar(255) NULL
);
CREATE TABLE [dbo].[FAAction] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FAAction1] nvarchar(255) NULL
);
CREATE TABLE [dbo].[FACalibre] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Calibre] nvarchar(255) NULL,
    [FirearmType] nvarchar(255) NULL
);
CREATE TABLE [dbo].[FAGuardian] (
    [CommID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreateDate] datetime NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [MailSent] bit NOT NULL DEFAULT 0,
    [OptionSelected] nvarchar(255) NULL,
    [PolicyAccepted] bit NOT NULL DEFAULT 0,
    [Salesman] nvarchar(255) NULL
);
CREATE TABLE [dbo].[FAGuardianConf] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FAG_Emailaddress] nvarchar(255) NULL
);
CREATE TABLE [dbo].[FAModel] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Model] nvarchar(255) NULL
);
CREATE TABLE [dbo].[FAType] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FAType1] nvarchar(255) NULL
);
CREATE TABLE [dbo].[FirearmsAll] (
    [FrameSerialNumber] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PINumber] nvarchar(255) NULL,
    [REG] nvarchar(255) NULL,
    [ReceiverSerialNumber] nvarchar(255) NULL,
    [SERNUM] nvarchar(255) NULL,
    [Dispatched] bit NULL,
    [Address] nvarchar(255) NULL,
    [IDNO] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL,
    [CostPrice] float NOT NULL DEFAULT 0,
    [SellingPrice] float NOT NULL DEFAULT 0,
    [FARLicense] nvarchar(255) NULL,
    [BranchCode] nvarchar(255) NULL,
    [FAType] nvarchar(255) NULL,
    [Calibre] nvarchar(255) NULL,
    [Model] nvarchar(255) NULL,
    [FAAction] nvarchar(255) NULL,
    [Make] nvarchar(255) NULL,
    [BarrelSerialNumber] nvarchar(255) NULL,
    [SlideSerialNumber] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [RetInvoiceNumber] nvarchar(255) NULL,
    [Returned] bit NOT NULL DEFAULT 0,
    [CalibreCode] int NOT NULL DEFAULT 0,
    [InvoiceDate] datetime NULL,
    [RetInvoiceDate] datetime NULL
);
CREATE TABLE [dbo].[GRVHeader] (
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [DeliveryDate] datetime NULL,
    [Exclusive] float NOT NULL DEFAULT 0,
    [GRVID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GRVNumber] nvarchar(255) NULL,
    [Inclusive] float NULL,
    [InvoiceNo] nvarchar(255) NULL,
    [IsConsignment] bit NULL,
    [IsInternational] bit NOT NULL DEFAULT 0,
    [IsPOPO] bit NOT NULL DEFAULT 0,
    [NoVat] bit NOT NULL DEFAULT 0,
    [OrderDate] datetime NULL,
    [OrderNumber] nvarchar(255) NULL,
    [SupplierInvDate] datetime NULL,
    [SupplierName] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [VAT] float NOT NULL DEFAULT 0,
    [WarehouseShortName] nvarchar(255) NULL,
    [AccountNumber] nvarchar(255) NULL,
    [Discount] float NOT NULL DEFAULT 0,
    [DiscountPerc] float NULL,
    [ImportCostsDone] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [Posted] bit NOT NULL DEFAULT 0,
    [PreGrv] bit NOT NULL DEFAULT 0,
    [RefNo] nvarchar(255) NULL,
    [RequireCCV] bit NOT NULL DEFAULT 0,
    [SubTotal] float NOT NULL DEFAULT 0,
    [Type] nvarchar(255) NULL,
    [User] nvarchar(255) NULL
);
CREATE TABLE [dbo].[GRVLine] (
    [AliasItemcode] nvarchar(255) NULL,
    [BONumber] nvarchar(255) NULL,
    [BOQty] float NULL,
    [BackOrder] float NULL,
    [Colour] nvarchar(255) NULL,
    [CurrentMarkup] float NULL,
    [CurrentOnHand] float NOT NULL DEFAULT 0,
    [CurrentSelling] float NOT NULL DEFAULT 0,
    [Description] nvarchar(max) NULL,
    [Discount] float NOT NULL DEFAULT 0,
    [DiscountedTotal] float NOT NULL DEFAULT 0,
    [GLineID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GRVNumber] nvarchar(255) NULL,
    [InventoryType] nvarchar(255) NULL,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [IsFromPO] bit NOT NULL DEFAULT 0,
    [LastReceivedCost] float NULL,
    [NotONotR] bit NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [Price] float NULL,
    [Qty] float NULL,
    [ShortSupply] bit NULL,
    [Size] nvarchar(255) NULL,
    [SuggestedRetail] float NOT NULL DEFAULT 0,
    [TAX] float NOT NULL DEFAULT 0,
    [Total] float NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InvColour] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Colour] nvarchar(255) NULL,
    [ColourDesc] nvarchar(255) NULL
);
CREATE TABLE [dbo].[Inventory] (
    [AccountCode] nvarchar(255) NULL,
    [Active] bit NOT NULL DEFAULT 0,
    [Alert] bit NOT NULL DEFAULT 0,
    [AltCode] nvarchar(255) NULL,
    [BOM] bit NOT NULL DEFAULT 0,
    [Barcode] nvarchar(255) NULL,
    [BarcodeChanged] bit NOT NULL DEFAULT 0,
    [BarcodeImage] nvarchar(255) NULL,
    [Category] bit NOT NULL DEFAULT 0,
    [Clearance] bit NOT NULL DEFAULT 0,
    [Cloth] nvarchar(255) NULL,
    [Colour] nvarchar(255) NULL,
    [CommissionDateFrom] datetime NULL,
    [CommissionDateTo] datetime NULL,
    [CommissionPerc] float NOT NULL DEFAULT 0,
    [ConsOHQty] float NOT NULL DEFAULT 0,
    [ConsOOQty] float NOT NULL DEFAULT 0,
    [CoreItem] bit NOT NULL DEFAULT 0,
    [Counted] float NOT NULL DEFAULT 0,
    [DateFromInv] datetime NULL,
    [DateFromWeb] datetime NOT NULL DEFAULT GETDATE(),
    [Deleted] bit NOT NULL DEFAULT 0,
    [Description] nvarchar(max) NULL,
    [Discontinued] bit NOT NULL DEFAULT 0,
    [FAAction] nvarchar(255) NULL,
    [FACalibreCode] int NOT NULL DEFAULT 0,
    [FAModel] nvarchar(255) NULL,
    [FAType] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ImportDutyPercentage] float NOT NULL DEFAULT 0,
    [Imported] bit NOT NULL DEFAULT 0,
    [InternationalCost] float NOT NULL DEFAULT 0,
    [InventoryCategory] nvarchar(255) NULL,
    [InventoryGroup] nvarchar(255) NULL,
    [InventoryGroupAlt2] nvarchar(255) NULL,
    [InventoryGroupAlt3] nvarchar(255) NULL,
    [InventoryType] nvarchar(255) NULL,
    [IsWholesale] bit NOT NULL DEFAULT 0,
    [ItemcodeChanged] bit NOT NULL DEFAULT 0,
    [ItemcodeFrom] nvarchar(255) NULL,
    [LabourItem] bit NULL,
    [LabourTime] int NOT NULL DEFAULT 0,
    [LastActionDate] datetime NOT NULL DEFAULT GETDATE(),
    [LastReceivedCost] float NULL DEFAULT 0,
    [LastReceivedDate] datetime NULL,
    [LastSellingDate] datetime NULL,
    [Location] nvarchar(255) NULL,
    [LotSize] bit NULL DEFAULT 0,
    [MarkUpPerc] decimal(18,4) NOT NULL DEFAULT 0,
    [Markup] bit NOT NULL DEFAULT 0,
    [MasterAction] bit NOT NULL DEFAULT 0,
    [Metal] bit NOT NULL DEFAULT 0,
    [NonStockItem] bit NULL,
    [NotTally] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [OnHandQty] float NULL DEFAULT 0,
    [OnOrderQty] float NULL,
    [Other] bit NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [Picture] varbinary(max) NULL,
    [Posted] bit NOT NULL DEFAULT 0,
    [PublishWeb] bit NOT NULL DEFAULT 0,
    [ReOrderPoint] float NOT NULL DEFAULT 0,
    [ReOrderQty] float NOT NULL DEFAULT 0,
    [SellingChanged] bit NOT NULL DEFAULT 0,
    [Serialised] bit NULL,
    [SetAmt] bit NOT NULL DEFAULT 0,
    [Sise] nvarchar(255) NULL,
    [SpecialPrice] float NOT NULL DEFAULT 0,
    [SpecialPriceFromDate] datetime NULL,
    [SpecialPriceToDate] datetime NULL,
    [Specifications] nvarchar(255) NULL,
    [Standard] bit NOT NULL DEFAULT 0,
    [StandardCost] float NULL,
    [Supplier] nvarchar(255) NULL,
    [TaxType] nvarchar(255) NULL,
    [Thumbnail] varbinary(max) NULL,
    [TransportCostPerc] float NOT NULL DEFAULT 0,
    [Unit] nvarchar(255) NULL,
    [UnitPrice] float NULL DEFAULT 0,
    [Units] float NOT NULL DEFAULT 0,
    [WebActive] bit NOT NULL DEFAULT 0,
    [WebPrice] float NOT NULL DEFAULT 0,
    [WholesalePrice] float NOT NULL DEFAULT 0,
    [Whs] nvarchar(255) NULL,
    [Wood] bit NOT NULL DEFAULT 0
);
CREATE VIEW [dbo].[InventoryBarcodeDuplicate] AS
SELECT MIN([ID]) AS [ID], [Barcode] FROM [dbo].[Inventory] WHERE [Barcode] IS NOT NULL GROUP BY [Barcode] HAVING COUNT(*) > 1;
CREATE VIEW [dbo].[InventoryPartNumberDuplicate] AS
SELECT MIN([ID]) AS [ID], [PartNumber] FROM [dbo].[Inventory] WHERE [PartNumber] IS NOT NULL GROUP BY [PartNumber] HAVING COUNT(*) > 1;
CREATE VIEW [dbo].[InventoryLookup] AS
SELECT I.[ID], I.[Deleted], CASE WHEN I.[Discontinued] = 1 THEN 1 ELSE 0 END AS [Discontinued],
       (SELECT MIN(C.[CodeText]) FROM [dbo].[Codes] C WHERE C.[CodeType] = 'InventoryGroup' AND C.[Code1] = I.[InventoryGroup]) AS [InventoryDivision],
       I.[PartNumber], I.[Description], I.[Barcode]
FROM [dbo].[Inventory] I;
CREATE TABLE [dbo].[InventoryAlias] (
    [Alias] nvarchar(255) NULL,
    [AliasBarcode] nvarchar(255) NULL,
    [AltCost] float NOT NULL DEFAULT 0,
    [AltSelling] float NOT NULL DEFAULT 0,
    [Colour] nvarchar(255) NULL,
    [ConsOnHandQty] float NOT NULL DEFAULT 0,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Itemcode] nvarchar(255) NULL,
    [LastReceivedDate] datetime NOT NULL DEFAULT GETDATE(),
    [LastSellingDate] datetime NOT NULL DEFAULT GETDATE(),
    [OnHandQty] float NOT NULL DEFAULT 0,
    [OnOrderQty] float NOT NULL DEFAULT 0,
    [Size] nvarchar(255) NULL,
    [PartNumber] nvarchar(255) NULL,
    [BarcodeChanged] bit NOT NULL DEFAULT 0,
    [SellingChanged] bit NOT NULL DEFAULT 0
);
CREATE VIEW [dbo].[FindduplicatesforInventoryAlia] AS
SELECT MIN([ID]) AS [ID], [AliasBarcode] FROM [dbo].[InventoryAlias] WHERE [AliasBarcode] IS NOT NULL GROUP BY [AliasBarcode] HAVING COUNT(*) > 1;
CREATE TABLE [dbo].[InventoryAliasWarehouse] (
    [Alias] nvarchar(255) NULL,
    [ConsOnHandQty] float NOT NULL DEFAULT 0,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OnHandQty] float NOT NULL DEFAULT 0,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventoryAssemblies] (
    [AssID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AssPartNumber] nvarchar(255) NULL,
    [Cost] float NOT NULL DEFAULT 0,
    [Description] nvarchar(max) NULL,
    [PartNumber] nvarchar(255) NULL,
    [Qty] float NOT NULL DEFAULT 0,
    [Total] float NULL,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventoryBackOrder] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BODate] datetime NULL,
    [BONumber] nvarchar(255) NULL,
    [Cancelled] bit NOT NULL DEFAULT 0,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [OrderNumber] nvarchar(255) NULL,
    [User] nvarchar(255) NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventoryBackOrderLine] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AliasItemcode] nvarchar(255) NULL,
    [BONumber] nvarchar(255) NULL,
    [Colour] nvarchar(255) NULL,
    [DeliverDate] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [Discount] float NOT NULL DEFAULT 0,
    [DiscountedTotal] float NULL,
    [ExpectedDate] nvarchar(255) NULL,
    [GRVDate] nvarchar(255) NULL,
    [GRVNumber] nvarchar(255) NULL,
    [GRVed] bit NOT NULL DEFAULT 0,
    [InvoiceNumber] nvarchar(255) NULL,
    [InvoiceQty] float NOT NULL DEFAULT 0,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [OrderPlaced] bit NOT NULL DEFAULT 0,
    [OrderPlacedDate] nvarchar(255) NULL,
    [Ordered] bit NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [ReceivedQty] float NOT NULL DEFAULT 0,
    [RequiredQty] float NULL,
    [Size] nvarchar(255) NULL,
    [SupplierID] nvarchar(255) NULL,
    [Total] float NULL,
    [UnitPrice] float NULL,
    [PONumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventoryColour] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ColourCode] nvarchar(255) NULL,
    [Itemcode] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventoryDetail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventoryParameter] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AllowInterBranch] bit NOT NULL DEFAULT 0,
    [AllowMasterBranch] bit NOT NULL DEFAULT 0,
    [AnaliseDateFrom] datetime NOT NULL DEFAULT GETDATE(),
    [MasterConnectionString] nvarchar(max) NULL,
    [MasterDNSUrl] nvarchar(255) NULL,
    [UserFieldB1] bit NOT NULL DEFAULT 0,
    [UserFieldC1] nvarchar(255) NULL,
    [UserFieldC2] nvarchar(255) NULL,
    [UserFieldF5] int NULL,
    [ICVFinalDate] datetime NULL,
    [IgnoreICVMessage] bit NOT NULL DEFAULT 0,
    [InternalCostVariance] bit NOT NULL DEFAULT 0,
    [AllowNegativeStockSale] bit NOT NULL DEFAULT 0,
    [AllowZeroSelling] bit NOT NULL DEFAULT 0,
    [EnableMinGP] bit NOT NULL DEFAULT 0,
    [MinGP] float NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[InventorySerialNumber] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AlternateSerialNumber] nvarchar(255) NULL,
    [CostPrice] float NOT NULL DEFAULT 0,
    [FARegID] int NULL,
    [GRVNumber] nvarchar(255) NULL,
    [ObjectReceived] datetime NULL,
    [Objectnumber] nvarchar(255) NULL,
    [Objecttype] nvarchar(255) NULL,
    [OrderNumber] nvarchar(255) NULL,
    [PartNumber] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL,
    [TransStore] bit NULL,
    [Warehouse] nvarchar(255) NULL,
    [Dispatched] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[InventorySize] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Itemcode] nvarchar(255) NULL,
    [Size] nvarchar(255) NULL,
    [SizeDesc] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventoryTransaction] (
    [DateTime] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartNumber] nvarchar(255) NULL,
    [Posted] bit NOT NULL DEFAULT 0,
    [Quantity] float NULL,
    [Reason] nvarchar(255) NULL,
    [TransactionNumber] nvarchar(255) NULL,
    [TransactionType] nvarchar(255) NULL,
    [UnitCostPrice] float NULL,
    [UnitSellingPrice] float NOT NULL DEFAULT 0,
    [User] nvarchar(255) NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventoryVarCost] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartNumber] nvarchar(255) NULL,
    [ActualCost] float NOT NULL DEFAULT 0,
    [DateReceived] datetime NULL,
    [Quantity] decimal(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[InventoryWarehouse] (
    [Active] int NOT NULL DEFAULT 0,
    [AmtSellLast] float NOT NULL DEFAULT 0,
    [AmtSellThis01] float NOT NULL DEFAULT 0,
    [AmtSellThis02] float NOT NULL DEFAULT 0,
    [AmtSellThis03] float NOT NULL DEFAULT 0,
    [AmtSellThis04] float NOT NULL DEFAULT 0,
    [AmtSellThis05] float NOT NULL DEFAULT 0,
    [AmtSellThis06] float NOT NULL DEFAULT 0,
    [AmtSellThis07] float NOT NULL DEFAULT 0,
    [AmtSellThis08] float NOT NULL DEFAULT 0,
    [AmtSellThis09] float NOT NULL DEFAULT 0,
    [AmtSellThis10] float NOT NULL DEFAULT 0,
    [AmtSellThis11] float NOT NULL DEFAULT 0,
    [AmtSellThis12] float NOT NULL DEFAULT 0,
    [AmtSellThis13] float NOT NULL DEFAULT 0,
    [ConsOHQty] float NOT NULL DEFAULT 0,
    [CostLast] float NOT NULL DEFAULT 0,
    [CostThis01] float NOT NULL DEFAULT 0,
    [CostThis02] float NOT NULL DEFAULT 0,
    [CostThis03] float NOT NULL DEFAULT 0,
    [CostThis04] float NOT NULL DEFAULT 0,
    [CostThis05] float NOT NULL DEFAULT 0,
    [CostThis06] float NOT NULL DEFAULT 0,
    [CostThis07] float NOT NULL DEFAULT 0,
    [CostThis08] float NOT NULL DEFAULT 0,
    [CostThis09] float NOT NULL DEFAULT 0,
    [CostThis10] float NOT NULL DEFAULT 0,
    [CostThis11] float NOT NULL DEFAULT 0,
    [CostThis12] float NOT NULL DEFAULT 0,
    [CostThis13] float NOT NULL DEFAULT 0,
    [DateOHUpdated] datetime NULL,
    [Deleted] bit NOT NULL DEFAULT 0,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LastReceivedCost] float NOT NULL DEFAULT 0,
    [Location] nvarchar(255) NULL,
    [OnHandQty] float NOT NULL DEFAULT 0,
    [OnOrderQty] float NULL,
    [PartNumber] nvarchar(255) NULL,
    [QtyAdjustLast] float NOT NULL DEFAULT 0,
    [QtyAdjustThis01] float NOT NULL DEFAULT 0,
    [QtyAdjustThis02] float NOT NULL DEFAULT 0,
    [QtyAdjustThis03] float NOT NULL DEFAULT 0,
    [QtyAdjustThis04] float NOT NULL DEFAULT 0,
    [QtyAdjustThis05] float NOT NULL DEFAULT 0,
    [QtyAdjustThis06] float NOT NULL DEFAULT 0,
    [QtyAdjustThis07] float NOT NULL DEFAULT 0,
    [QtyAdjustThis08] float NOT NULL DEFAULT 0,
    [QtyAdjustThis09] float NOT NULL DEFAULT 0,
    [QtyAdjustThis10] float NOT NULL DEFAULT 0,
    [QtyAdjustThis11] float NOT NULL DEFAULT 0,
    [QtyAdjustThis12] float NOT NULL DEFAULT 0,
    [QtyAdjustThis13] float NOT NULL DEFAULT 0,
    [QtyBuyLast] float NOT NULL DEFAULT 0,
    [QtyBuyLast01] float NOT NULL DEFAULT 0,
    [QtyBuyLast02] float NOT NULL DEFAULT 0,
    [QtyBuyLast03] float NOT NULL DEFAULT 0,
    [QtyBuyLast04] float NOT NULL DEFAULT 0,
    [QtyBuyLast05] float NOT NULL DEFAULT 0,
    [QtyBuyLast06] float NOT NULL DEFAULT 0,
    [QtyBuyLast07] float NOT NULL DEFAULT 0,
    [QtyBuyLast08] float NOT NULL DEFAULT 0,
    [QtyBuyLast09] float NOT NULL DEFAULT 0,
    [QtyBuyLast10] float NOT NULL DEFAULT 0,
    [QtyBuyLast11] float NOT NULL DEFAULT 0,
    [QtyBuyLast12] float NOT NULL DEFAULT 0,
    [QtyBuyThis01] float NOT NULL DEFAULT 0,
    [QtyBuyThis02] float NOT NULL DEFAULT 0,
    [QtyBuyThis03] float NOT NULL DEFAULT 0,
    [QtyBuyThis04] float NOT NULL DEFAULT 0,
    [QtyBuyThis05] float NOT NULL DEFAULT 0,
    [QtyBuyThis06] float NOT NULL DEFAULT 0,
    [QtyBuyThis07] float NOT NULL DEFAULT 0,
    [QtyBuyThis08] float NOT NULL DEFAULT 0,
    [QtyBuyThis09] float NOT NULL DEFAULT 0,
    [QtyBuyThis10] float NOT NULL DEFAULT 0,
    [QtyBuyThis11] float NOT NULL DEFAULT 0,
    [QtyBuyThis12] float NOT NULL DEFAULT 0,
    [QtyBuyThis13] float NOT NULL DEFAULT 0,
    [QtySellLast] float NOT NULL DEFAULT 0,
    [QtySellLast01] float NOT NULL DEFAULT 0,
    [QtySellLast02] float NOT NULL DEFAULT 0,
    [QtySellLast03] float NOT NULL DEFAULT 0,
    [QtySellLast04] float NOT NULL DEFAULT 0,
    [QtySellLast05] float NOT NULL DEFAULT 0,
    [QtySellLast06] float NOT NULL DEFAULT 0,
    [QtySellLast07] float NOT NULL DEFAULT 0,
    [QtySellLast08] float NOT NULL DEFAULT 0,
    [QtySellLast09] float NOT NULL DEFAULT 0,
    [QtySellLast10] float NOT NULL DEFAULT 0,
    [QtySellLast11] float NOT NULL DEFAULT 0,
    [QtySellLast12] float NOT NULL DEFAULT 0,
    [QtySellThis01] float NOT NULL DEFAULT 0,
    [QtySellThis02] float NOT NULL DEFAULT 0,
    [QtySellThis03] float NOT NULL DEFAULT 0,
    [QtySellThis04] float NOT NULL DEFAULT 0,
    [QtySellThis05] float NOT NULL DEFAULT 0,
    [QtySellThis06] float NOT NULL DEFAULT 0,
    [QtySellThis07] float NOT NULL DEFAULT 0,
    [QtySellThis08] float NOT NULL DEFAULT 0,
    [QtySellThis09] float NOT NULL DEFAULT 0,
    [QtySellThis10] float NOT NULL DEFAULT 0,
    [QtySellThis11] float NOT NULL DEFAULT 0,
    [QtySellThis12] float NOT NULL DEFAULT 0,
    [QtySellThis13] float NOT NULL DEFAULT 0,
    [ReceivedLast01] float NOT NULL DEFAULT 0,
    [ReceivedLast02] float NOT NULL DEFAULT 0,
    [ReceivedLast03] float NOT NULL DEFAULT 0,
    [ReceivedLast04] float NOT NULL DEFAULT 0,
    [ReceivedLast05] float NOT NULL DEFAULT 0,
    [ReceivedLast06] float NOT NULL DEFAULT 0,
    [ReceivedLast07] float NOT NULL DEFAULT 0,
    [ReceivedLast08] float NOT NULL DEFAULT 0,
    [ReceivedLast09] float NOT NULL DEFAULT 0,
    [ReceivedLast10] float NOT NULL DEFAULT 0,
    [ReceivedLast11] float NOT NULL DEFAULT 0,
    [ReceivedLast12] float NOT NULL DEFAULT 0,
    [ReceivedThis01] float NOT NULL DEFAULT 0,
    [ReceivedThis02] float NOT NULL DEFAULT 0,
    [ReceivedThis03] float NOT NULL DEFAULT 0,
    [ReceivedThis04] float NOT NULL DEFAULT 0,
    [ReceivedThis05] float NOT NULL DEFAULT 0,
    [ReceivedThis06] float NOT NULL DEFAULT 0,
    [ReceivedThis07] float NOT NULL DEFAULT 0,
    [ReceivedThis08] float NOT NULL DEFAULT 0,
    [ReceivedThis09] float NOT NULL DEFAULT 0,
    [ReceivedThis10] float NOT NULL DEFAULT 0,
    [ReceivedThis11] float NOT NULL DEFAULT 0,
    [ReceivedThis12] float NOT NULL DEFAULT 0,
    [SalesLast01] float NULL,
    [SalesLast02] float NULL,
    [SalesLast03] float NULL,
    [SalesLast04] float NULL,
    [SalesLast05] float NULL,
    [SalesLast06] float NULL,
    [SalesLast07] float NULL,
    [SalesLast08] float NULL,
    [SalesLast09] float NULL,
    [SalesLast10] float NULL,
    [SalesLast11] float NULL,
    [SalesLast12] float NULL,
    [SalesThis01] float NULL,
    [SalesThis02] float NULL,
    [SalesThis03] float NULL,
    [SalesThis04] float NULL,
    [SalesThis05] float NULL,
    [SalesThis06] float NULL,
    [SalesThis07] float NULL,
    [SalesThis08] float NULL,
    [SalesThis09] float NULL,
    [SalesThis10] float NULL,
    [SalesThis11] float NULL,
    [SalesThis12] float NULL,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InvoiceHeader] (
    [AccountNumber] nvarchar(255) NULL,
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [AmountPaid] float NOT NULL DEFAULT 0,
    [Balance] float NOT NULL DEFAULT 0,
    [Batched] bit NULL,
    [Cancelled] bit NULL,
    [CancelledBy] nvarchar(255) NULL,
    [ClosedDate] datetime NULL,
    [Comm1Date] datetime NULL,
    [Comm2Date] datetime NULL,
    [Comm3Date] datetime NULL,
    [Comm4Date] datetime NULL,
    [Comm5Date] datetime NULL,
    [CommAmount1] float NOT NULL DEFAULT 0,
    [CommAmount2] float NOT NULL DEFAULT 0,
    [CommAmount3] float NOT NULL DEFAULT 0,
    [CommAmount4] float NOT NULL DEFAULT 0,
    [CommAmount5] float NOT NULL DEFAULT 0,
    [CommCredits] float NOT NULL DEFAULT 0,
    [CommPaid] bit NOT NULL DEFAULT 0,
    [CommPaidFull] bit NOT NULL DEFAULT 0,
    [CommPayable] float NOT NULL DEFAULT 0,
    [Currency] nvarchar(255) NULL,
    [CustPaidInFull] float NOT NULL DEFAULT 0,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [DNPrinted] bit NOT NULL DEFAULT 0,
    [DeliveryDate] datetime NULL,
    [Deposit] float NOT NULL DEFAULT 0,
    [DepositPaid] bit NOT NULL DEFAULT 0,
    [Discount] decimal(18,4) NOT NULL DEFAULT 0,
    [DiscountPerc] float NOT NULL DEFAULT 0,
    [ExchangeRate] float NULL,
    [Exclusive] decimal(18,4) NOT NULL DEFAULT 0,
    [Inclusive] decimal(18,4) NULL,
    [IntDiscount] decimal(18,4) NOT NULL DEFAULT 0,
    [IntExclusive] decimal(18,4) NOT NULL DEFAULT 0,
    [IntInclusive] decimal(18,4) NOT NULL DEFAULT 0,
    [IntSubTotal] decimal(18,4) NOT NULL DEFAULT 0,
    [IntVAT] decimal(18,4) NOT NULL DEFAULT 0,
    [InvID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceDate] datetime NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [IsConsignment] bit NOT NULL DEFAULT 0,
    [IsInternational] bit NULL,
    [IsWholesale] bit NOT NULL DEFAULT 0,
    [JobNumber] nvarchar(255) NULL,
    [NoVat] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [OrderNumber] nvarchar(255) NULL,
    [Paid] bit NOT NULL DEFAULT 0,
    [PaymentType] nvarchar(255) NULL,
    [Posted] bit NOT NULL DEFAULT 0,
    [Printed] bit NOT NULL DEFAULT 0,
    [Reference] nvarchar(255) NULL,
    [ReferenceDate] nvarchar(255) NULL,
    [Rounding] float NOT NULL DEFAULT 0,
    [Salesman] nvarchar(255) NULL,
    [Signature] varbinary(max) NULL,
    [SubTotal] decimal(18,4) NOT NULL DEFAULT 0,
    [TransactionClosed] bit NOT NULL DEFAULT 0,
    [UseAddr2] bit NOT NULL DEFAULT 0,
    [User] nvarchar(255) NULL,
    [UsrLck] nvarchar(255) NULL,
    [VAT] decimal(18,4) NOT NULL DEFAULT 0,
    [VATNumber] nvarchar(255) NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InvoiceHeaderCons] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [Cancelled] bit NOT NULL DEFAULT 0,
    [CancelledBy] nvarchar(255) NULL,
    [ClosedDate] datetime NULL,
    [ConsInvoiceNumber] nvarchar(255) NULL,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [Discount] decimal(18,4) NOT NULL DEFAULT 0,
    [Exclusive] decimal(18,4) NOT NULL DEFAULT 0,
    [Inclusive] decimal(18,4) NOT NULL DEFAULT 0,
    [InvoiceDate] datetime NULL,
    [IsWholesale] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [Posted] bit NOT NULL DEFAULT 0,
    [Reference] nvarchar(255) NULL,
    [ReferenceDate] datetime NULL,
    [SubTotal] decimal(18,4) NOT NULL DEFAULT 0,
    [TransactionClosed] bit NOT NULL DEFAULT 0,
    [UserCreate] nvarchar(255) NULL,
    [VAT] decimal(18,4) NOT NULL DEFAULT 0,
    [VATNumber] nvarchar(255) NULL,
    [Vatable] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[InvoiceLine] (
    [AccrualPomotionId] nvarchar(255) NULL,
    [AliasItemcode] nvarchar(255) NULL,
    [Colour] nvarchar(255) NULL,
    [ConsQty] float NULL,
    [Quantity] float NULL,
    [UnitPrice] float NULL,
    [CostPrice] float NULL,
    [Discount] float NULL,
    [CreditQty] float NULL,
    [Description] nvarchar(max) NULL,
    [Discounted_Total] float NULL,
    [ILineID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IntDiscountedTotal] float NULL,
    [IntTotal] float NULL,
    [IntUnitPrice] float NULL,
    [InvQty] float NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [IsConsignment] bit NOT NULL DEFAULT 0,
    [IsLoyaltyDiscount] bit NOT NULL DEFAULT 0,
    [IsPromotion] bit NOT NULL DEFAULT 0,
    [UnitQty] float NOT NULL DEFAULT 0,
    [PriceByUnit] float NOT NULL DEFAULT 0,
    [LastReceivedCost] float NULL,
    [LoyaltyDiscountAmount] float NULL,
    [PartNumber] nvarchar(255) NULL,
    [PromPerc] float NOT NULL DEFAULT 0,
    [Serialnumber] nvarchar(255) NULL,
    [Size] nvarchar(255) NULL,
    [TAX] float NOT NULL DEFAULT 0,
    [Total] float NULL,
    [Units] float NOT NULL DEFAULT 0,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InvoiceLineCons] (
    [ConsInvoiceNumber] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AliasItemcode] nvarchar(255) NULL,
    [Colour] nvarchar(255) NULL,
    [CreditQty] float NOT NULL DEFAULT 0,
    [Description] nvarchar(max) NULL,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [LastReceivedCost] float NULL,
    [PartNumber] nvarchar(255) NULL,
    [Quantity] float NULL,
    [Size] nvarchar(255) NULL,
    [TAX] float NOT NULL DEFAULT 0,
    [Total] float NULL,
    [UnitPrice] float NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InvoiceSerials] (
    [FARegID] int NOT NULL DEFAULT 0,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceNumber] nvarchar(255) NULL,
    [PartNumber] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InvSize] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Size] nvarchar(255) NULL,
    [SizeDescr] nvarchar(255) NULL
);
CREATE TABLE [dbo].[JobCard] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JobNumber] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [DateTime] datetime NULL,
    [BillType] nvarchar(255) NULL,
    [JobCardStatus] nvarchar(255) NULL,
    [JobCardType] nvarchar(255) NULL,
    [Status] nvarchar(255) NULL,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[JobCardFirearm] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JobNumber] nvarchar(255) NULL,
    [Model] nvarchar(255) NULL,
    [ProductType] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[JobCardGeneralRepair] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JobNumber] nvarchar(255) NULL,
    [ItemDescription] nvarchar(max) NULL
);
CREATE TABLE [dbo].[JobCardProduct] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JobNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[JobCardLinks] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JobNumber] nvarchar(255) NULL,
    [QuoteNumber] nvarchar(255) NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [Accepted] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[Journal] (
    [Amount] float NULL,
    [Balance] float NULL,
    [Client] nvarchar(255) NULL,
    [IntAmount] float NULL,
    [JournalDate] datetime NULL,
    [JournalDesc] nvarchar(255) NULL,
    [JournalKey] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Posted] bit NULL,
    [Reason] nvarchar(255) NULL,
    [RefInv] nvarchar(255) NULL,
    [Reference] nvarchar(255) NULL
);
CREATE TABLE [dbo].[JournalLegal] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Amount] float NULL,
    [Balance] float NULL,
    [Client] nvarchar(255) NULL,
    [JournalDate] datetime NULL,
    [JournalDesc] nvarchar(255) NULL,
    [JournalKey] int NOT NULL DEFAULT 0,
    [Posted] bit NULL,
    [Reason] nvarchar(255) NULL,
    [RefInv] nvarchar(255) NULL,
    [Reference] nvarchar(255) NULL
);
CREATE TABLE [dbo].[LayByAgreement] (
    [CreateDate] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [LayById] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TransCancelled] bit NOT NULL DEFAULT 0,
    [TransItemReleased] bit NOT NULL DEFAULT 0,
    [TransSettled] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[LBConfig] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [APIKey] nvarchar(255) NULL,
    [LBSupplierAccount] nvarchar(255) NULL
);
CREATE TABLE [dbo].[LBPayments] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JournalType] nvarchar(255) NULL,
    [LayByID] int NOT NULL DEFAULT 0,
    [ReceiptNumber] nvarchar(255) NULL,
    [Client] nvarchar(255) NULL,
    [PaymentDate] datetime NULL,
    [Amount] float NOT NULL DEFAULT 0,
    [UserName] nvarchar(255) NULL
);
CREATE TABLE [dbo].[LegallyArmedLine] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CaseNumber] nvarchar(255) NULL,
    [AppType] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [FAType] nvarchar(255) NULL,
    [Total] float NULL
);
CREATE TABLE [dbo].[LegalyArmed] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CaseNumber] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [Type] nvarchar(255) NULL,
    [Status] nvarchar(255) NULL,
    [OpenedBy] nvarchar(255) NULL,
    [DateOpened] datetime NULL,
    [TargetDate] datetime NULL,
    [StatusDate] datetime NULL,
    [DateClosed] datetime NULL,
    [Opened] bit NOT NULL DEFAULT 0,
    [Motivate] bit NOT NULL DEFAULT 0,
    [WIP] bit NOT NULL DEFAULT 0,
    [Closed] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[MBTransactions] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Amount] float NULL,
    [CardNumber] nvarchar(255) NULL,
    [CommunityID] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [Response0] nvarchar(255) NULL,
    [TransactionType] nvarchar(255) NULL
);
CREATE TABLE [dbo].[OrderHeader] (
    [AccountNumber] nvarchar(255) NULL,
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [CancelReason] nvarchar(255) NULL,
    [Cancelled] bit NOT NULL DEFAULT 0,
    [Closed] bit NOT NULL DEFAULT 0,
    [Completed] bit NOT NULL DEFAULT 0,
    [Discount] float NOT NULL DEFAULT 0,
    [DiscountPerc] float NOT NULL DEFAULT 0,
    [EDDate] datetime NOT NULL DEFAULT GETDATE(),
    [ExchRate] float NULL,
    [Exclusive] float NOT NULL DEFAULT 0,
    [GRV] bit NOT NULL DEFAULT 0,
    [GRVCount] int NOT NULL DEFAULT 0,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Inclusive] float NOT NULL DEFAULT 0,
    [IntExclusive] decimal(18,4) NOT NULL DEFAULT 0,
    [IntInclusive] decimal(18,4) NOT NULL DEFAULT 0,
    [IntSubTotal] decimal(18,4) NOT NULL DEFAULT 0,
    [IntVAT] decimal(18,4) NOT NULL DEFAULT 0,
    [InternationalCost] float NOT NULL DEFAULT 0,
    [InternationalDiscount] float NOT NULL DEFAULT 0,
    [IsConsignment] bit NULL,
    [IsInternational] bit NOT NULL DEFAULT 0,
    [NoVat] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [OrderDate] datetime NOT NULL DEFAULT GETDATE(),
    [OrderNumber] nvarchar(255) NULL,
    [POPO] bit NOT NULL DEFAULT 0,
    [PPO] bit NOT NULL DEFAULT 0,
    [SCurrency] nvarchar(255) NULL,
    [StockList] nvarchar(255) NULL,
    [SubTotal] float NOT NULL DEFAULT 0,
    [SupplierName] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [Type] nvarchar(255) NULL,
    [UseAddr2] bit NOT NULL DEFAULT 0,
    [User] nvarchar(255) NULL,
    [VAT] float NOT NULL DEFAULT 0,
    [WarehouseShortName] nvarchar(255) NULL
);
CREATE TABLE [dbo].[OrderLine] (
    [AliasItemcode] nvarchar(255) NULL,
    [BONumber] nvarchar(255) NULL,
    [BOQty] float NULL,
    [Colour] nvarchar(255) NULL,
    [Quantity] float NULL,
    [IntPrice] float NULL,
    [Description] nvarchar(max) NULL,
    [Price] float NULL,
    [GRVComplete] bit NOT NULL DEFAULT 0,
    [GRVQty] float NULL,
    [IntTotal] float NULL,
    [InvDaysRatio] real NOT NULL DEFAULT 0,
    [InventoryType] nvarchar(255) NULL,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [MovementQty] float NOT NULL DEFAULT 0,
    [OLineID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OnHandQty] real NOT NULL DEFAULT 0,
    [OrderNumber] nvarchar(255) NULL,
    [OverStock] real NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [ROL] real NOT NULL DEFAULT 0,
    [ROQ] real NOT NULL DEFAULT 0,
    [STRatio] real NOT NULL DEFAULT 0,
    [Size] nvarchar(255) NULL,
    [TAX] float NULL,
    [Total] float NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[OrderLineBO] (
    [BONumber] nvarchar(255) NULL,
    [BOQty] float NOT NULL DEFAULT 0,
    [GRVNotified] bit NOT NULL DEFAULT 0,
    [OLBOID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OrderNumber] nvarchar(255) NULL,
    [PONotified] bit NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[Parameter] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InternalSupplier] nvarchar(255) NULL,
    [Logo] varbinary(max) NULL,
    [LogoLabels] varbinary(max) NULL,
    [PerEndLast01] datetime NULL,
    [PerEndLast02] datetime NULL,
    [PerEndLast03] datetime NULL,
    [PerEndLast04] datetime NULL,
    [PerEndLast05] datetime NULL,
    [PerEndLast06] datetime NULL,
    [PerEndLast07] datetime NULL,
    [PerEndLast08] datetime NULL,
    [PerEndLast09] datetime NULL,
    [PerEndLast10] datetime NULL,
    [PerEndLast11] datetime NULL,
    [PerEndLast12] datetime NULL,
    [PerEndThis01] datetime NULL,
    [PerEndThis02] datetime NULL,
    [PerEndThis03] datetime NULL,
    [PerEndThis04] datetime NULL,
    [PerEndThis05] datetime NULL,
    [PerEndThis06] datetime NULL,
    [PerEndThis07] datetime NULL,
    [PerEndThis08] datetime NULL,
    [PerEndThis09] datetime NULL,
    [PerEndThis10] datetime NULL,
    [PerEndThis11] datetime NULL,
    [PerEndThis12] datetime NULL,
    [PerStartLast01] datetime NULL,
    [PerStartLast02] datetime NULL,
    [PerStartLast03] datetime NULL,
    [PerStartLast04] datetime NULL,
    [PerStartLast05] datetime NULL,
    [PerStartLast06] datetime NULL,
    [PerStartLast07] datetime NULL,
    [PerStartLast08] datetime NULL,
    [PerStartLast09] datetime NULL,
    [PerStartLast10] datetime NULL,
    [PerStartLast11] datetime NULL,
    [PerStartLast12] datetime NULL,
    [PerStartThis01] datetime NULL,
    [PerStartThis02] datetime NULL,
    [PerStartThis03] datetime NULL,
    [PerStartThis04] datetime NULL,
    [PerStartThis05] datetime NULL,
    [PerStartThis06] datetime NULL,
    [PerStartThis07] datetime NULL,
    [PerStartThis08] datetime NULL,
    [PerStartThis09] datetime NULL,
    [PerStartThis10] datetime NULL,
    [PerStartThis11] datetime NULL,
    [PerStartThis12] datetime NULL,
    [CashAccount] nvarchar(255) NULL,
    [VAT] float NULL,
    [CompanyName] nvarchar(255) NULL,
    [TradingName] nvarchar(255) NULL,
    [QuotationString] nvarchar(255) NULL,
    [InvoiceExtraType] nvarchar(255) NULL,
    [EnableAverageCost] bit NOT NULL DEFAULT 0,
    [EnableCashInvoicePaymentLater] bit NOT NULL DEFAULT 0,
    [EnableGenSign] bit NOT NULL DEFAULT 0,
    [EnableInvoiceExtra] bit NOT NULL DEFAULT 0,
    [EnforceCustDetail] bit NOT NULL DEFAULT 0,
    [DisableInvoiceWhenCustIsOnHold] bit NOT NULL DEFAULT 0,
    [EnableAliases] bit NOT NULL DEFAULT 0,
    [EnableBranches] bit NOT NULL DEFAULT 0,
    [RetailPriceInclusive] bit NOT NULL DEFAULT 0,
    [MoolahMemberFee] bit NOT NULL DEFAULT 0,
    [CashAccountAddr2] nvarchar(255) NULL,
    [AllowOpenInvoiceFinance] bit NOT NULL DEFAULT 0,
    [Rounding] float NOT NULL DEFAULT 0,
    [MinimumInvoiceDeposit] float NOT NULL DEFAULT 0,
    [MinimumInvoiceDepositEnable] bit NOT NULL DEFAULT 0,
    [MinimumInvoiceDepositAllEnable] bit NOT NULL DEFAULT 0,
    [PrintA4Receipt] bit NOT NULL DEFAULT 0,
    [DefaultNewCustAccount] bit NOT NULL DEFAULT 0,
    [EnableCustAgeingByStatementDate] bit NOT NULL DEFAULT 0,
    [AccInvoiceMailEnabled] bit NOT NULL DEFAULT 0,
    [Address1] nvarchar(200) NULL,
    [Address2] nvarchar(200) NULL,
    [Address3] nvarchar(200) NULL,
    [Address4] nvarchar(200) NULL,
    [AddressCode] nvarchar(50) NULL,
    [BOrderPrefix] nvarchar(50) NULL,
    [BOrderStart] nvarchar(50) NULL,
    [CCVNumberPrefix] nvarchar(50) NULL,
    [CCVNumberStart] nvarchar(50) NULL,
    [ConsPrefix] nvarchar(50) NULL,
    [ConsStart] nvarchar(50) NULL,
    [CreditNumberPrefix] nvarchar(50) NULL,
    [CreditNumberStart] nvarchar(50) NULL,
    [CustConsPrefix] nvarchar(50) NULL,
    [CustConsStart] nvarchar(50) NULL,
    [CustomerNumberPrefix] nvarchar(50) NULL,
    [CustomerNumberStart] nvarchar(50) NULL,
    [DebitNoteNumberPrefix] nvarchar(50) NULL,
    [DebitNoteNumberStart] nvarchar(50) NULL,
    [DisbursementNumberPrefix] nvarchar(50) NULL,
    [DisbursementNumberStart] nvarchar(50) NULL,
    [EmailAddress] nvarchar(100) NULL,
    [EnableFirearmSignatures] bit NOT NULL DEFAULT 0,
    [EnableGenSignatures] bit NOT NULL DEFAULT 0,
    [EnableNotify] bit NOT NULL DEFAULT 0,
    [ExchangeNumberPrefix] nvarchar(50) NULL,
    [ExchangeNumberStart] nvarchar(50) NULL,
    [FirearmsInvGroup] nvarchar(50) NULL,
    [GCNumberPrefix] nvarchar(50) NULL,
    [GCNumberStart] nvarchar(50) NULL,
    [GRVNumberPrefix] nvarchar(50) NULL,
    [GRVNumberStart] nvarchar(50) NULL,
    [InvoiceNumberPrefix] nvarchar(50) NULL,
    [InvoiceNumberStart] nvarchar(50) NULL,
    [JobNumberPrefix] nvarchar(50) NULL,
    [JobNumberStart] nvarchar(50) NULL,
    [Label1Height] int NULL,
    [Label1Width] int NULL,
    [LegalyArmedPrefix] nvarchar(50) NULL,
    [LegalyArmedStart] nvarchar(50) NULL,
    [MAIL120] nvarchar(max) NULL,
    [MAIL30] nvarchar(max) NULL,
    [MAIL60] nvarchar(max) NULL,
    [MAIL90] nvarchar(max) NULL,
    [MAILSTD] nvarchar(max) NULL,
    [NotifyInterval] int NOT NULL DEFAULT 0,
    [OrderNumberPrefix] nvarchar(50) NULL,
    [OrderNumberStart] nvarchar(50) NULL,
    [PaymentNumberPrefix] nvarchar(50) NULL,
    [PaymentNumberStart] nvarchar(50) NULL,
    [PostalAddress1] nvarchar(50) NULL,
    [PostalAddress2] nvarchar(50) NULL,
    [PostalAddress3] nvarchar(50) NULL,
    [PostalAddress4] nvarchar(50) NULL,
    [PostalAddressCode] nvarchar(50) NULL,
    [QuoteNumberPrefix] nvarchar(50) NULL,
    [QuoteNumberStart] nvarchar(50) NULL,
    [ReceiptNumberPrefix] nvarchar(50) NULL,
    [ReceiptNumberStart] nvarchar(50) NULL,
    [ServiceDocketNumberPrefix] nvarchar(50) NULL,
    [ServiceDocketNumberStart] nvarchar(50) NULL,
    [SupplierNumberPrefix] nvarchar(50) NULL,
    [SupplierNumberStart] nvarchar(50) NULL,
    [TelCellNumber] nvarchar(50) NULL,
    [TelFaxCode] nvarchar(50) NULL,
    [TelFaxNumber] nvarchar(50) NULL,
    [TelWorkCode] nvarchar(50) NULL,
    [TelWorkNumber] nvarchar(50) NULL,
    [TransferRequestNumberPrefix] nvarchar(50) NULL,
    [TransferRequestNumberStart] nvarchar(50) NULL,
    [UsedFirearmItemCode] nvarchar(50) NULL,
    [UserFieldB4] bit NOT NULL DEFAULT 0,
    [UserFieldB8] bit NOT NULL DEFAULT 0,
    [UserFieldS3] nvarchar(255) NULL,
    [WarehouseTransferPrefix] nvarchar(50) NULL,
    [WarehouseTransferStart] nvarchar(50) NULL
);
-- The label size and logo that label printing reads are the ones the company information screen keeps.
CREATE VIEW [dbo].[LabelSettings] AS SELECT [ID], [Label1Width], [Label1Height], [LogoLabels] FROM [dbo].[Parameter];
CREATE TABLE [dbo].[Payment] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BankTransfer] float NULL,
    [Cash] float NULL,
    [Change] float NULL,
    [Cheque] float NULL,
    [CreditCard] float NULL,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [InvoiceNumber] nvarchar(255) NULL,
    [Loyalty] float NULL,
    [Receipt_Number] nvarchar(255) NULL,
    [Voucher] float NULL,
    [Account] float NULL,
    [AmountDue] float NULL,
    [AccountNumber] nvarchar(255) NULL,
    [Amount] float NULL,
    [AuthCode] nvarchar(255) NULL,
    [BranchCode] nvarchar(255) NULL,
    [CashDrawer] int NULL,
    [CashedUp] bit NOT NULL DEFAULT 0,
    [InvoiceBalance] float NULL,
    [PaymentDate] datetime NULL,
    [PaymentType] nvarchar(255) NULL,
    [Reference] nvarchar(255) NULL,
    [TillName] nvarchar(255) NULL,
    [User] nvarchar(255) NULL
);
CREATE TABLE [dbo].[PFConfig] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PFSupplierAccount] nvarchar(255) NULL
);
CREATE TABLE [dbo].[PFFinance] (
    [AllowItemRelease] bit NOT NULL DEFAULT 0,
    [ContractCancelled] bit NOT NULL DEFAULT 0,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceNumber] nvarchar(255) NULL,
    [LoanApplicationID] int NOT NULL DEFAULT 0,
    [QuoteAccepted] bit NOT NULL DEFAULT 0,
    [SettlementAmount] float NOT NULL DEFAULT 0,
    [SettlementDate] datetime NULL,
    [SettlementPaidByCust] bit NOT NULL DEFAULT 0,
    [SettlementPaidToFin] bit NOT NULL DEFAULT 0,
    [SettlementRequested] bit NOT NULL DEFAULT 0,
    [CustomerNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[PFPayments] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JournalType] nvarchar(255) NULL,
    [ReceiptNumber] nvarchar(255) NULL,
    [Client] nvarchar(255) NULL,
    [PaymentDate] datetime NULL,
    [Amount] float NOT NULL DEFAULT 0,
    [UserName] nvarchar(255) NULL,
    [LoanApplicationID] int NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[POPORef] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GRVNumber] nvarchar(255) NULL,
    [PONumber] nvarchar(255) NULL,
    [SupInvNo] nvarchar(255) NULL
);
CREATE TABLE [dbo].[QuoteHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Accepted] bit NOT NULL DEFAULT 0,
    [AccountNumber] nvarchar(255) NULL,
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [DNPrinted] bit NOT NULL DEFAULT 0,
    [DeliveryDate] datetime NULL,
    [Discount] float NOT NULL DEFAULT 0,
    [Exclusive] float NOT NULL DEFAULT 0,
    [Inclusive] real NOT NULL DEFAULT 0,
    [InvoiceNumber] nvarchar(255) NULL,
    [Invoiced] bit NOT NULL DEFAULT 0,
    [IsWholesale] bit NOT NULL DEFAULT 0,
    [JobNumber] nvarchar(255) NULL,
    [NoVat] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [OrderNumber] nvarchar(255) NULL,
    [PaymentType] nvarchar(255) NULL,
    [Printed] bit NOT NULL DEFAULT 0,
    [QuoteDate] datetime NULL,
    [QuoteNumber] nvarchar(255) NULL,
    [Reference] nvarchar(255) NULL,
    [ReferenceDate] nvarchar(255) NULL,
    [Salesman] nvarchar(255) NULL,
    [SubTotal] float NOT NULL DEFAULT 0,
    [TransactionClosed] bit NOT NULL DEFAULT 0,
    [User] nvarchar(255) NULL,
    [UsrLck] nvarchar(255) NULL,
    [VAT] float NOT NULL DEFAULT 0,
    [VATNumber] nvarchar(255) NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[QuoteLine] (
    [AliasItemcode] nvarchar(255) NULL,
    [Barcode] nvarchar(255) NULL,
    [Colour] nvarchar(255) NULL,
    [CostPrice] float NULL,
    [Quantity] float NULL,
    [UnitPrice] float NULL,
    [Description] nvarchar(max) NULL,
    [Discount] float NULL,
    [DiscountedTotal] float NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [LastReceivedCost] float NOT NULL DEFAULT 0,
    [PartNumber] nvarchar(255) NULL,
    [QuoteNumber] nvarchar(255) NULL,
    [Size] nvarchar(255) NULL,
    [TAX] float NOT NULL DEFAULT 0,
    [Total] float NULL,
    [Warehouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[RSApplication] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[SerialTransaction] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartNumber] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL,
    [TransactionNumber] nvarchar(255) NULL,
    [TransactionType] nvarchar(255) NULL,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[ServiceDocket] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ServiceDocketNumber] nvarchar(30) NULL,
    [SupplierNumber] nvarchar(20) NULL,
    [SupplierName] nvarchar(max) NULL,
    [CustomerName] nvarchar(50) NULL,
    [RequestDate] datetime NULL,
    [JobNumber] nvarchar(30) NULL,
    [UserName] nvarchar(30) NULL,
    [InvoiceNumber] nvarchar(30) NULL,
    [ReturnedDate] nvarchar(30) NULL,
    [Closed] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[StockTake] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartNumber] nvarchar(255) NULL,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[StocktakeNotCounted] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartNumber] nvarchar(255) NULL,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[StockTakeQ] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ScannedItemcode] nvarchar(255) NULL,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[SuppIncrementalPaymentsHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SupplierNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[Supplier] (
    [Account] bit NOT NULL DEFAULT 0,
    [AccountNumber] nvarchar(255) NULL,
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [Ageing01] float NULL,
    [Ageing02] float NULL,
    [Ageing03] float NULL,
    [Ageing04] float NULL,
    [Ageing05] float NULL,
    [Alert] bit NOT NULL DEFAULT 0,
    [BalanceLast01] float NULL,
    [BalanceLast02] float NULL,
    [BalanceLast03] float NULL,
    [BalanceLast04] float NULL,
    [BalanceLast05] float NULL,
    [BalanceLast06] float NULL,
    [BalanceLast07] float NULL,
    [BalanceLast08] float NULL,
    [BalanceLast09] float NULL,
    [BalanceLast10] float NULL,
    [BalanceLast11] float NULL,
    [BalanceLast12] float NULL,
    [BalanceLast13] float NOT NULL DEFAULT 0,
    [BalanceThis01] float NULL,
    [BalanceThis02] float NULL,
    [BalanceThis03] float NULL,
    [BalanceThis04] float NULL,
    [BalanceThis05] float NULL,
    [BalanceThis06] float NULL,
    [BalanceThis07] float NULL,
    [BalanceThis08] float NULL,
    [BalanceThis09] float NULL,
    [BalanceThis10] float NULL,
    [BalanceThis11] float NULL,
    [BalanceThis12] float NULL,
    [BalanceThis13] float NOT NULL DEFAULT 0,
    [BankAccountName] nvarchar(255) NULL,
    [BankAccountNumber] nvarchar(255) NULL,
    [BankAccountType] nvarchar(255) NULL,
    [BankName] nvarchar(255) NULL,
    [BranchCode] nvarchar(255) NULL,
    [CODDiscount] float NULL,
    [CellNumber] nvarchar(255) NULL,
    [ContactName] nvarchar(255) NULL,
    [CreditLimit] float NOT NULL DEFAULT 0,
    [CurrBalanceThis01] float NULL,
    [CurrBalanceThis02] float NULL,
    [CurrBalanceThis03] float NULL,
    [CurrBalanceThis04] float NULL,
    [CurrBalanceThis05] float NULL,
    [CurrBalanceThis06] float NULL,
    [CurrBalanceThis07] float NULL,
    [CurrBalanceThis08] float NULL,
    [CurrBalanceThis09] float NULL,
    [CurrBalanceThis10] float NULL,
    [CurrBalanceThis11] float NULL,
    [CurrBalanceThis12] float NULL,
    [CurrBalanceThis13] float NOT NULL DEFAULT 0,
    [Deleted] bit NOT NULL DEFAULT 0,
    [EmailAddress] nvarchar(255) NULL,
    [ExpiryDate] nvarchar(255) NULL,
    [FARLicense] nvarchar(255) NULL,
    [FaxCode] nvarchar(255) NULL,
    [FaxNumber] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsBranch] bit NOT NULL DEFAULT 0,
    [IsInternational] bit NOT NULL DEFAULT 0,
    [LastCrAmount] float NOT NULL DEFAULT 0,
    [LastCrDate] datetime NULL,
    [LeadTime] int NOT NULL DEFAULT 0,
    [MonthEnd] int NOT NULL DEFAULT 0,
    [NonStockSupplier] bit NOT NULL DEFAULT 0,
    [Notes] nvarchar(max) NULL,
    [OpenItem] bit NOT NULL DEFAULT 0,
    [PaymentMethod] nvarchar(255) NULL,
    [PaymentTerms] float NULL,
    [PaymentTerms2] nvarchar(255) NULL,
    [PostalAddress1] nvarchar(255) NULL,
    [PostalAddress2] nvarchar(255) NULL,
    [PostalAddress3] nvarchar(255) NULL,
    [PostalAddress4] nvarchar(255) NULL,
    [PostalAddressCode] nvarchar(255) NULL,
    [Reference] nvarchar(255) NULL,
    [RegNumber] nvarchar(255) NULL,
    [SCurrency] nvarchar(255) NULL,
    [SalesLast01] float NULL,
    [SalesLast02] float NULL,
    [SalesLast03] float NULL,
    [SalesLast04] float NULL,
    [SalesLast05] float NULL,
    [SalesLast06] float NULL,
    [SalesLast07] float NULL,
    [SalesLast08] float NULL,
    [SalesLast09] float NULL,
    [SalesLast10] float NULL,
    [SalesLast11] float NULL,
    [SalesLast12] float NULL,
    [SalesLast13] float NOT NULL DEFAULT 0,
    [SalesThis01] float NULL,
    [SalesThis02] float NULL,
    [SalesThis03] float NULL,
    [SalesThis04] float NULL,
    [SalesThis05] float NULL,
    [SalesThis06] float NULL,
    [SalesThis07] float NULL,
    [SalesThis08] float NULL,
    [SalesThis09] float NULL,
    [SalesThis10] float NULL,
    [SalesThis11] float NULL,
    [SalesThis12] float NULL,
    [SalesThis13] float NOT NULL DEFAULT 0,
    [SettlementTerms] float NULL,
    [SupplierName] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [SupplierType] nvarchar(255) NULL,
    [TelCode] nvarchar(255) NULL,
    [TelNumber] nvarchar(255) NULL,
    [TradeDiscount] float NULL,
    [UpdatedOn] nvarchar(255) NULL,
    [VATNumber] nvarchar(255) NULL,
    [Vatable] bit NOT NULL DEFAULT 0,
    [DefaultExpenseAccount] nvarchar(255) NULL,
    [PurchThis01] float NULL,
    [PurchThis02] float NULL,
    [PurchThis03] float NULL,
    [PurchThis04] float NULL,
    [PurchThis05] float NULL,
    [PurchThis06] float NULL,
    [PurchThis07] float NULL,
    [PurchThis08] float NULL,
    [PurchThis09] float NULL,
    [PurchThis10] float NULL,
    [PurchThis11] float NULL,
    [PurchThis12] float NULL,
    [PurchLast01] float NULL,
    [PurchLast02] float NULL,
    [PurchLast03] float NULL,
    [PurchLast04] float NULL,
    [PurchLast05] float NULL,
    [PurchLast06] float NULL,
    [PurchLast07] float NULL,
    [PurchLast08] float NULL,
    [PurchLast09] float NULL,
    [PurchLast10] float NULL,
    [PurchLast11] float NULL,
    [PurchLast12] float NULL
);
CREATE TABLE [dbo].[SupplierCommunication] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SupplierNumber] nvarchar(255) NULL,
    [TelCellNumber] nvarchar(255) NULL,
    [EmailAddress] nvarchar(255) NULL,
    [TypeSMS] bit NOT NULL DEFAULT 0,
    [TypeMAIL] bit NOT NULL DEFAULT 0,
    [Subject] nvarchar(255) NULL,
    [Message] nvarchar(max) NULL,
    [Sender] nvarchar(255) NULL,
    [CommDate] datetime NULL
);
CREATE TABLE [dbo].[SupplierDebitNoteHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DebitNoteDate] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [DebitNoteNumber] nvarchar(255) NULL,
    [Reference] nvarchar(255) NULL,
    [ByUser] nvarchar(255) NULL,
    [Exclusive] float NULL,
    [VAT] float NULL,
    [Inclusive] float NULL,
    [Closed] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[SupplierInvoiceHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceDate] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [SupplierInvoiceNumber] nvarchar(255) NULL,
    [GRVNumber] nvarchar(255) NULL,
    [Reference] nvarchar(255) NULL,
    [ByUser] nvarchar(255) NULL,
    [Exclusive] float NULL,
    [VAT] float NULL,
    [Inclusive] float NULL,
    [Closed] bit NOT NULL DEFAULT 0,
    [Paid] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[SupplierInvoiceLines] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartNumber] nvarchar(255) NULL,
    [WareHouse] nvarchar(255) NULL,
    [SupplierInvoiceNumber] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL,
    [Quantity] float NULL,
    [UnitCost] float NULL,
    [LineTotal] float NULL
);
CREATE TABLE [dbo].[SupplierJournal] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccBalance] float NULL,
    [Amount] float NULL,
    [InvDate] datetime NULL,
    [JournalDesc] nvarchar(255) NULL,
    [JournalKey] int NOT NULL DEFAULT 0,
    [JournalType] nvarchar(255) NULL,
    [Posted] bit NULL,
    [Reason] nvarchar(255) NULL,
    [RefInv] nvarchar(255) NULL,
    [Reference] nvarchar(255) NULL,
    [Supplier] nvarchar(255) NULL,
    [PaidInFull] bit NOT NULL DEFAULT 0
);
CREATE VIEW [dbo].[SupplierJournalStatementFinal] AS
    SELECT [ID], CASE WHEN [Amount] < 0 THEN -[Amount] ELSE 0 END AS [CRAmount], CASE WHEN [Amount] > 0 THEN [Amount] ELSE 0 END AS [DBAmount],
           [JournalDesc], [Reference] AS [REF], [InvDate] AS [SuppInvDate], [Supplier]
    FROM [dbo].[SupplierJournal];
CREATE TABLE [dbo].[SupplierPayable] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsInternational] bit NOT NULL DEFAULT 0,
    [NonStockSupplier] bit NOT NULL DEFAULT 0,
    [SupplierName] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[TaxType] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TType] nvarchar(255) NULL,
    [Description] nvarchar(max) NULL,
    [Percentage] float NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[TemporaryCustomer] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustCellNo] nvarchar(255) NULL,
    [CustIDNo] nvarchar(255) NULL,
    [CustMail] nvarchar(255) NULL,
    [CustName] nvarchar(255) NULL,
    [CustSurname] nvarchar(255) NULL,
    [ReferenceComp] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [DateAdded] datetime NULL,
    [InCustomers] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[TempCustTransaction] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TempID] int NOT NULL DEFAULT 0,
    [CustSurname] nvarchar(255) NULL,
    [CustName] nvarchar(255) NULL,
    [TransNumber] nvarchar(255) NULL,
    [CustIDNo] nvarchar(255) NULL,
    [TransType] nvarchar(50) NULL,
    [TransDate] datetime NULL
);
CREATE TABLE [dbo].[ToDoTable] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustSupNum] nvarchar(255) NULL,
    [TransNumber] nvarchar(255) NULL,
    [Type] nvarchar(255) NULL,
    [DateTime] datetime NULL
);
CREATE TABLE [dbo].[Training] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BookNumber] nvarchar(50) NULL,
    [CustomerNumber] nvarchar(20) NULL,
    [IDNumber] nvarchar(50) NULL,
    [Student] nvarchar(40) NULL,
    [TCDate] nvarchar(50) NULL,
    [InvoiceNo] nvarchar(50) NULL
);
CREATE TABLE [dbo].[TransferRequestHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FromBranchCode] nvarchar(255) NULL,
    [IBTNumber] nvarchar(255) NULL,
    [TRNumber] nvarchar(255) NULL,
    [Completed] bit NOT NULL DEFAULT 0,
    [StockTransfered] bit NOT NULL DEFAULT 0,
    [SupplierNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[TransfersIBTHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IBTNumber] nvarchar(255) NULL,
    [Address1] nvarchar(255) NULL,
    [Address2] nvarchar(255) NULL,
    [Address3] nvarchar(255) NULL,
    [Address4] nvarchar(255) NULL,
    [AddressCode] nvarchar(255) NULL,
    [CustomerName] nvarchar(255) NULL,
    [CustomerNumber] nvarchar(255) NULL,
    [UserName] nvarchar(255) NULL,
    [Vatable] bit NOT NULL DEFAULT 0,
    [IBTDate] datetime NULL,
    [Processed] bit NOT NULL DEFAULT 0,
    [TransactionCancelled] bit NOT NULL DEFAULT 0,
    [TransactionClosed] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[TransfersIBTLines] (
    [AliasItemcode] nvarchar(255) NULL,
    [Colour] nvarchar(255) NULL,
    [ConsTransQty] float NULL,
    [CreditQty] float NULL,
    [Description] nvarchar(max) NULL,
    [IBTNumber] nvarchar(255) NULL,
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsAlias] bit NOT NULL DEFAULT 0,
    [OHTransQty] float NULL,
    [PartNumber] nvarchar(255) NULL,
    [Size] nvarchar(255) NULL,
    [TAX] float NOT NULL DEFAULT 0,
    [UnitCost] float NOT NULL DEFAULT 0,
    [Warehouse] nvarchar(255) NULL,
    [Total] float NULL
);
CREATE TABLE [dbo].[TransfersIBTSerialNumbers] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IBTNumber] nvarchar(255) NULL,
    [WareHouse] nvarchar(255) NULL,
    [PartNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[JobCardParts] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JobNumber] nvarchar(255) NULL,
    [PartNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[JobCParts] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [JobNumber] nvarchar(255) NULL,
    [PartNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[TransferStockInTransit] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Description] nvarchar(max) NULL,
    [IsSerialItem] nvarchar(255) NULL,
    [ItemCode] nvarchar(255) NULL,
    [RequestingBranch] nvarchar(255) NULL,
    [RequestingWareHouse] nvarchar(255) NULL,
    [SerialNumber] nvarchar(255) NULL,
    [SupplyingCost] nvarchar(255) NULL,
    [SupplyingQty] nvarchar(255) NULL,
    [TRNumber] nvarchar(255) NULL,
    [Processed] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[UserEmail] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] int NOT NULL DEFAULT 0,
    [UserEmail] nvarchar(255) NULL
);
CREATE TABLE [dbo].[MessageClass] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MessageClass] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL
);
CREATE TABLE [dbo].[UserMessageSubscription] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserID] int NOT NULL DEFAULT 0,
    [MessageClassID] int NOT NULL DEFAULT 0,
    [MessageClass] nvarchar(255) NULL
);
CREATE TABLE [dbo].[Users] (
    [InvoiceAmend] bit NOT NULL DEFAULT 0,
    [InvoiceDiscount] bit NOT NULL DEFAULT 0,
    [InvoiceMax] float NULL,
    [InvoicePriceOverride] bit NOT NULL DEFAULT 0,
    [IsSupervisor] bit NOT NULL DEFAULT 0,
    [QuoteAllowDiscount] bit NOT NULL DEFAULT 0,
    [QuotePriceOverride] bit NOT NULL DEFAULT 0,
    [Username] nvarchar(255) NULL,
    [UserID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DefaultWarehouse] nvarchar(255) NULL,
    [Password] nvarchar(255) NULL,
    [Active] bit NOT NULL DEFAULT 0,
    [CellNumber] nvarchar(255) NULL,
    [CommissionPerc] float NULL,
    [CommissionPerc1] float NULL,
    [CommissionPerc2] float NULL,
    [CommissionPerc3] float NULL,
    [EMail] nvarchar(255) NULL,
    [EnableCommStruct] bit NOT NULL DEFAULT 0,
    [ExternalSalesman] bit NOT NULL DEFAULT 0,
    [FACPassword] nvarchar(255) NULL,
    [Firstname] nvarchar(255) NULL,
    [Initial] nvarchar(255) NULL,
    [LastCommPaid] datetime NULL,
    [Notes] nvarchar(max) NULL,
    [POSOnly] bit NOT NULL DEFAULT 0,
    [Salesman] bit NOT NULL DEFAULT 0,
    [SalesTarget1] float NULL,
    [SalesTarget2] float NULL,
    [SalesTarget3] float NULL,
    [SuperPassword] nvarchar(255) NULL,
    [Surname] nvarchar(255) NULL,
    [Technician] bit NOT NULL DEFAULT 0,
    [TechniciansCost] float NULL,
    [Title] nvarchar(255) NULL
);
CREATE TABLE [dbo].[UserWarehouse] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [User] nvarchar(255) NULL,
    [WarehouseShortName] nvarchar(255) NULL,
    [Active] bit NOT NULL DEFAULT 1
);
CREATE TABLE [dbo].[WareHouse] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AccountNumber] nvarchar(255) NULL,
    [Alert] bit NOT NULL DEFAULT 0,
    [WarehouseShortName] nvarchar(255) NULL,
    [BranchCode] nvarchar(255) NULL
);
CREATE TABLE [dbo].[AccPostedDocument] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DocKey] nvarchar(255) NULL,
    [DocType] nvarchar(255) NULL
);
CREATE TABLE [dbo].[AmmoRegister] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustNo] nvarchar(255) NULL,
    [IDOrReg] nvarchar(255) NULL,
    [Names] nvarchar(255) NULL,
    [PhysicalAddress] nvarchar(255) NULL,
    [TransactionNumber] nvarchar(255) NULL,
    [TransType] nvarchar(20) NULL,
    [TransDate] datetime NULL,
    [CaptureDate] datetime NULL,
    [LicenceNumber] nvarchar(100) NULL,
    [Category] nvarchar(100) NULL,
    [Calibre] nvarchar(100) NULL,
    [Qty] float NULL,
    [PartNumber] nvarchar(50) NULL,
    [IsConsignment] bit NOT NULL DEFAULT 0,
    [Warehouse] nvarchar(50) NULL,
    [UserName] nvarchar(50) NULL
);
CREATE TABLE [dbo].[CustFALicense] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[CustomerGroupSchema] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerNumber] nvarchar(255) NULL,
    [GroupName] nvarchar(255) NULL
);
CREATE TABLE [dbo].[ECOMClients] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MelvinixCustomerNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[FAConfig] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UFASupplierNumber] nvarchar(255) NULL,
    [FirearmsInventoryGroup] nvarchar(255) NULL,
    [UsedFirearmsItemcode] nvarchar(255) NULL
);
CREATE TABLE [dbo].[Files] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [EntityNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[GCHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CustomerNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[IBTHeader] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventoryAltNumbers] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AltBarcode] nvarchar(255) NULL,
    [AltPartNumber] nvarchar(255) NULL,
    [PartNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventorySerialTransfer] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[InventorySupplier] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsPreferred] bit NOT NULL DEFAULT 0,
    [LastCost] float NULL,
    [LastReceivedDate] datetime NULL,
    [PartNumber] nvarchar(255) NULL,
    [SupplierNumber] nvarchar(255) NULL,
    [LastOrderDate] datetime NULL
);
CREATE TABLE [dbo].[InvoiceExtras] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [InvoiceNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[JobCardOrders] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [SupplierNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[NumberPool] (
    [PoolField] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [DateTaken] datetime NULL,
    [Number] nvarchar(255) NULL,
    [NumberType] nvarchar(255) NULL,
    [Status] int NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[NumberSeries] (
    [NumberType] nvarchar(50) NOT NULL PRIMARY KEY,
    [NextNumber] int NOT NULL DEFAULT 0,
    [NumberField] nvarchar(255) NULL,
    [Prefix] nvarchar(255) NULL,
    [PrefixField] nvarchar(255) NULL
);
CREATE TABLE [dbo].[PromotionSupplier] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Supplier] nvarchar(255) NULL
);
CREATE TABLE [dbo].[StockTakeT] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[StockTakeTransfer] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WareHouse] nvarchar(255) NULL
);
CREATE TABLE [dbo].[TransferRequestLines] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WareHouse] nvarchar(255) NULL
);

-- Rights groups: one int column per right, named as the rights catalog names it, and the users in each group.
CREATE TABLE [dbo].[UserRightsGroup] (
    [GroupID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GroupName] nvarchar(100) NULL,
    [Description] nvarchar(255) NULL,
    [IsSupervisor] int NOT NULL DEFAULT 0,
    [IsMaster] int NOT NULL DEFAULT 0,
    [Accounting] int NOT NULL DEFAULT 0,
    [AllowAccountJournals] int NOT NULL DEFAULT 0,
    [AllowBankTransferPayments] int NOT NULL DEFAULT 0,
    [AllowCustBlock] int NOT NULL DEFAULT 0,
    [AllowInvoiceCancel] int NOT NULL DEFAULT 0,
    [AllowLateLoyaltyDiscount] int NOT NULL DEFAULT 0,
    [AllowSalesPersonChange] int NOT NULL DEFAULT 0,
    [CancelCCV] int NOT NULL DEFAULT 0,
    [CancelGRV] int NOT NULL DEFAULT 0,
    [CancelPurchaseOrder] int NOT NULL DEFAULT 0,
    [ChangeInvoiceDate] int NOT NULL DEFAULT 0,
    [ConsignmentStockAdjust] int NOT NULL DEFAULT 0,
    [CustomerAccountInfo] int NOT NULL DEFAULT 0,
    [CustomerLegal] int NOT NULL DEFAULT 0,
    [CustomerStatus] int NOT NULL DEFAULT 0,
    [GRVEditCostPrice] int NOT NULL DEFAULT 0,
    [InventoryAmendCostPrice] int NOT NULL DEFAULT 0,
    [InventoryChangeSellingPrice] int NOT NULL DEFAULT 0,
    [InventoryMaintenance] int NOT NULL DEFAULT 0,
    [InventoryStockAdjustment] int NOT NULL DEFAULT 0,
    [InvoiceAmend] int NOT NULL DEFAULT 0,
    [InvoiceDiscount] int NOT NULL DEFAULT 0,
    [InvoiceNew] int NOT NULL DEFAULT 0,
    [InvoicePriceOverride] int NOT NULL DEFAULT 0,
    [Jobcard] int NOT NULL DEFAULT 0,
    [MaintainWarehouse] int NOT NULL DEFAULT 0,
    [PaymentOverride] int NOT NULL DEFAULT 0,
    [QuoteAllowDiscount] int NOT NULL DEFAULT 0,
    [QuotePriceOverride] int NOT NULL DEFAULT 0,
    [RefundCreditNote] int NOT NULL DEFAULT 0,
    [RefundPayment] int NOT NULL DEFAULT 0,
    [ReprintReceipt] int NOT NULL DEFAULT 0,
    [SupplierDelete] int NOT NULL DEFAULT 0,
    [SystemMaintenance] int NOT NULL DEFAULT 0,
    [UserMaintenance] int NOT NULL DEFAULT 0,
    [ValreRio] int NOT NULL DEFAULT 0,
    [WarehouseTransfer] int NOT NULL DEFAULT 0,
    [InvoiceMax] int NOT NULL DEFAULT 0,
    [PurchaseOrderMaxValue] int NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[UserRightsGroupMember] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GroupID] int NOT NULL,
    [UserID] int NOT NULL
);

-- Seed: the least a start needs.
-- System parameters: the financial periods of this year and last (calendar months).
INSERT INTO [dbo].[Parameter] (VAT, InternalSupplier, PerStartThis01, PerEndThis01, PerStartThis02, PerEndThis02, PerStartThis03, PerEndThis03, PerStartThis04, PerEndThis04, PerStartThis05, PerEndThis05, PerStartThis06, PerEndThis06, PerStartThis07, PerEndThis07, PerStartThis08, PerEndThis08, PerStartThis09, PerEndThis09, PerStartThis10, PerEndThis10, PerStartThis11, PerEndThis11, PerStartThis12, PerEndThis12, PerStartLast01, PerEndLast01, PerStartLast02, PerEndLast02, PerStartLast03, PerEndLast03, PerStartLast04, PerEndLast04, PerStartLast05, PerEndLast05, PerStartLast06, PerEndLast06, PerStartLast07, PerEndLast07, PerStartLast08, PerEndLast08, PerStartLast09, PerEndLast09, PerStartLast10, PerEndLast10, PerStartLast11, PerEndLast11, PerStartLast12, PerEndLast12)
VALUES (15, '', '2026-01-01', '2026-01-31', '2026-02-01', '2026-02-28', '2026-03-01', '2026-03-31', '2026-04-01', '2026-04-30', '2026-05-01', '2026-05-31', '2026-06-01', '2026-06-30', '2026-07-01', '2026-07-31', '2026-08-01', '2026-08-31', '2026-09-01', '2026-09-30', '2026-10-01', '2026-10-31', '2026-11-01', '2026-11-30', '2026-12-01', '2026-12-31', '2025-01-01', '2025-01-31', '2025-02-01', '2025-02-28', '2025-03-01', '2025-03-31', '2025-04-01', '2025-04-30', '2025-05-01', '2025-05-31', '2025-06-01', '2025-06-30', '2025-07-01', '2025-07-31', '2025-08-01', '2025-08-31', '2025-09-01', '2025-09-30', '2025-10-01', '2025-10-31', '2025-11-01', '2025-11-30', '2025-12-01', '2025-12-31');
INSERT INTO [dbo].[InventoryParameter] (AllowInterBranch, AllowMasterBranch, AnaliseDateFrom, UserFieldB1, ICVFinalDate, IgnoreICVMessage, InternalCostVariance)
VALUES (0, 0, '2026-01-01', 0, '2026-01-01', 1, 0);
-- The cash-sale customer that new cash invoices take (Parameter.CashAccount); totals round to the cent
-- (Rounding is in cents; the invoice divides by it).
UPDATE [dbo].[Parameter] SET CashAccount = 'CASH', Rounding = 1;
-- Items sell under colour/size aliases (EnableAliases, which no screen sets); retail prices include VAT, as the
-- credit note and credit exchange take a retail invoice's prices.
UPDATE [dbo].[Parameter] SET EnableAliases = 1, RetailPriceInclusive = 1;
INSERT INTO [dbo].[Customer] (CustomerNumber, AccountNumber, CustomerName, Title, Initial, Account, Vatable, IsWholesale, IsInternational, Hold, AllowConsignment, CreditLimit, Discount, IsActive)
VALUES ('CASH', 'CASH', 'Cash Sale', '', '', 0, 1, 0, 0, 0, 0, 0, 0, 1);
-- Tax types.
INSERT INTO [dbo].[TaxType] (TType, Description, Percentage) VALUES ('S', 'Standard rate', 15);
INSERT INTO [dbo].[TaxType] (TType, Description, Percentage) VALUES ('Z', 'Zero rated', 0);
INSERT INTO [dbo].[TaxType] (TType, Description, Percentage) VALUES ('E', 'Exempt', 0);
INSERT INTO [dbo].[TaxType] (TType, Description, Percentage) VALUES ('VAT', 'Standard rate (new items)', 15);
INSERT INTO [dbo].[FAConfig] (FirearmsInventoryGroup) VALUES ('FIREARMS');
-- The default warehouse of the branch.
INSERT INTO [dbo].[WareHouse] (AccountNumber, Alert, WarehouseShortName) VALUES ('MAIN', 0, 'MAIN');
-- Document number series that NumberPool draws from.
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('INVOICE', 'INV', 'INV', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('QUOTE', 'QT', 'QT', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('CREDITNOTE', 'CN', 'CN', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('GRV', 'GRV', 'GRV', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('PO', 'PO', 'PO', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('CCV', 'CCV', 'CCV', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('COEX', 'CE', 'CE', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('CONSINV', 'CI', 'CI', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('CUSTOMER', 'C', 'C', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('SUPPLIER', 'S', 'S', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('PAYMENT', 'RC', 'RC', '1', 1);
INSERT INTO [dbo].[NumberSeries] (NumberType, Prefix, PrefixField, NumberField, NextNumber) VALUES ('DISBURSEMENT', 'CD', 'CD', '1', 1);
-- One user, admin with password admin, a supervisor in warehouse MAIN.
INSERT INTO [dbo].[Users] (Username, Password, Active, Firstname, Surname, DefaultWarehouse, IsSupervisor, Salesman, InvoiceAmend, InvoiceDiscount, InvoicePriceOverride, QuoteAllowDiscount, QuotePriceOverride, InvoiceMax)
VALUES ('admin', 'admin', 1, 'System', 'Administrator', 'MAIN', 1, 1, 1, 1, 1, 1, 1, 0);
INSERT INTO [dbo].[UserWarehouse] ([User], WarehouseShortName) VALUES ('admin', 'MAIN');
-- admin's own e-mail address, the sender of the mail that the program sends for admin (SendGrid's test mail among it).
INSERT INTO [dbo].[UserEmail] (UserID, UserEmail) VALUES (1, 'admin@miralin.example');
-- A rights group that grants every right (the master user's too) and a line discount of up to 100 %, with admin in it.
INSERT INTO [dbo].[UserRightsGroup] (GroupName, Description, IsSupervisor, IsMaster, Accounting, AllowAccountJournals, AllowBankTransferPayments, AllowCustBlock, AllowInvoiceCancel, AllowLateLoyaltyDiscount, AllowSalesPersonChange, CancelCCV, CancelGRV, CancelPurchaseOrder, ChangeInvoiceDate, ConsignmentStockAdjust, CustomerAccountInfo, CustomerLegal, CustomerStatus, GRVEditCostPrice, InventoryAmendCostPrice, InventoryChangeSellingPrice, InventoryMaintenance, InventoryStockAdjustment, InvoiceAmend, InvoiceDiscount, InvoiceNew, InvoicePriceOverride, Jobcard, MaintainWarehouse, PaymentOverride, QuoteAllowDiscount, QuotePriceOverride, RefundCreditNote, RefundPayment, ReprintReceipt, SupplierDelete, SystemMaintenance, UserMaintenance, ValreRio, WarehouseTransfer, InvoiceMax)
VALUES ('Administrators', 'All rights', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 100);
INSERT INTO [dbo].[UserRightsGroupMember] (GroupID, UserID) VALUES (1, 1);

-- Tasks: one row per recipient, the party and document are in the ToDoTable row ToDoID, a reply has the task answered as ParentID.
CREATE TABLE [dbo].[Tasks] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ToDoID] int NULL,
    [ParentID] int NULL,
    [TaskDate] datetime NOT NULL,
    [FromUser] nvarchar(50) NULL,
    [ToUser] nvarchar(50) NULL,
    [Subject] nvarchar(255) NULL,
    [Message] nvarchar(max) NULL,
    [CustSupName] nvarchar(255) NULL,
    [DueDate] datetime NULL,
    [Status] nvarchar(20) NULL,
    [ClosedDate] datetime NULL
);


-- Loyalty promotions: an item earns PromPerc percent of its price as points from DateFrom to DateTo.
CREATE TABLE [dbo].[MBPromotion] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PartNumber] nvarchar(50) NULL,
    [PromPerc] float NOT NULL DEFAULT 0,
    [DateFrom] datetime NOT NULL,
    [DateTo] datetime NOT NULL
);

-- Mail store: the mailboxes each user has read, one row per mailbox.
CREATE TABLE [dbo].[MailAccount] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(50) NOT NULL,
    [EmailAddress] nvarchar(255) NOT NULL,
    [Protocol] nvarchar(10) NOT NULL,
    [Server] nvarchar(255) NULL,
    [Port] int NOT NULL DEFAULT 0,
    [UseSsl] bit NOT NULL DEFAULT 0,
    [LoginName] nvarchar(255) NULL,
    [Password] nvarchar(max) NULL,
    [Enabled] bit NOT NULL DEFAULT 1,
    [FetchFrom] datetime NULL,
    [LastFetch] datetime NULL,
    [LastError] nvarchar(max) NULL,
    [LockToken] nvarchar(50) NULL,
    [LockedUntil] datetime NULL
);

-- Mail store: each mail read from a mailbox or sent, with its link to a customer C or supplier S.
CREATE TABLE [dbo].[MailItem] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MailAccountId] int NOT NULL DEFAULT 0,
    [UserName] nvarchar(50) NULL,
    [Direction] nvarchar(3) NOT NULL,
    [Uidl] nvarchar(255) NULL,
    [MessageId] nvarchar(500) NULL,
    [InReplyTo] nvarchar(500) NULL,
    [MailReferences] nvarchar(max) NULL,
    [FromAddress] nvarchar(255) NULL,
    [FromName] nvarchar(255) NULL,
    [ToAddress] nvarchar(max) NULL,
    [CcAddress] nvarchar(max) NULL,
    [Subject] nvarchar(1000) NULL,
    [MailDate] datetime NOT NULL,
    [BodyText] nvarchar(max) NULL,
    [BodyHtml] nvarchar(max) NULL,
    [IsRead] bit NOT NULL DEFAULT 0,
    [LinkType] nvarchar(1) NULL,
    [AccountNumber] nvarchar(255) NULL,
    [MatchMethod] nvarchar(20) NULL,
    [LinkedBy] nvarchar(50) NULL
);

-- Mail store: the attached files and inline pictures of a mail.
CREATE TABLE [dbo].[MailAttachment] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MailId] int NOT NULL,
    [FileName] nvarchar(255) NULL,
    [ContentType] nvarchar(255) NULL,
    [ContentId] nvarchar(255) NULL,
    [IsInline] bit NOT NULL DEFAULT 0,
    [FileSize] int NOT NULL DEFAULT 0,
    [Data] varbinary(max) NULL
);

-- Mail store: message IDs of a mailbox already read, skipped or deleted, so none is read twice.
CREATE TABLE [dbo].[MailUidl] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [MailAccountId] int NOT NULL,
    [Uidl] nvarchar(255) NOT NULL,
    [Skipped] bit NOT NULL DEFAULT 0
);

-- Mail store: settings shared by all users, such as the Office 365 application ID.
CREATE TABLE [dbo].[MailSetting] (
    [SettingName] nvarchar(100) NOT NULL PRIMARY KEY,
    [SettingValue] nvarchar(max) NULL
);
-- Sales: vehicle details captured on an invoice by ctrlVehicleInfo.
CREATE TABLE [dbo].[InvoiceVehicleInfo] ([InvoiceNumber] nvarchar(50) NOT NULL PRIMARY KEY, [RegNo] nvarchar(20), [Make] nvarchar(50), [Model] nvarchar(50), [Milage] nvarchar(20), [Phone] nvarchar(30), [EMail] nvarchar(100));
