-- TelvoZo: the branch dashboard database of DashBoardDataContext.

CREATE TABLE [dbo].[BranchCCV] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchID] int NOT NULL DEFAULT 0,
    [ItemCode] nvarchar(255) NULL,
    [CCVDate] datetime NULL
);
CREATE TABLE [dbo].[BranchClient] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchID] int NOT NULL DEFAULT 0,
    [CustomerNumber] nvarchar(255) NULL
);
CREATE TABLE [dbo].[BranchConnection] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchID] int NOT NULL DEFAULT 0,
    [BranchName] nvarchar(255) NULL,
    [ConnectionString] nvarchar(max) NULL
);
CREATE TABLE [dbo].[BranchCredits] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchID] int NULL,
    [BranchName] nvarchar(50) NULL,
    [TotalCredit] float NULL,
    [CreditCost] float NULL,
    [CreditNoteDate] datetime NULL,
    [IsWholesale] bit NULL,
    [Salesman] nvarchar(50) NULL,
    [Warehouse] nvarchar(50) NULL,
    [ItemCode] nvarchar(50) NULL,
    [InvGroup] nvarchar(50) NULL,
    [InvType] nvarchar(50) NULL,
    [InvBrand] nvarchar(50) NULL,
    [CreditNoteNumber] nvarchar(50) NULL,
    [CustomerNumber] nvarchar(50) NULL,
    [InvoiceNumber] nvarchar(50) NULL,
    [TAX] float NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[BranchGRV] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchID] int NOT NULL DEFAULT 0,
    [ItemCode] nvarchar(255) NULL,
    [GRVDate] datetime NULL
);
CREATE TABLE [dbo].[BranchInventory] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchID] int NOT NULL DEFAULT 0,
    [ItemCode] nvarchar(255) NULL,
    [OnHandQty] float NOT NULL DEFAULT 0,
    [Barcode] nvarchar(50) NULL,
    [LRCost] float NOT NULL DEFAULT 0,
    [Selling] float NOT NULL DEFAULT 0,
    [WebPrice] float NOT NULL DEFAULT 0,
    [OnOrderQty] float NOT NULL DEFAULT 0,
    [ReOrderQty] float NOT NULL DEFAULT 0,
    [Discountinued] bit NOT NULL DEFAULT 0,
    [CreateDate] datetime NOT NULL DEFAULT GETDATE(),
    [LastActionDate] datetime NOT NULL DEFAULT GETDATE(),
    [LastReceivedDate] datetime NOT NULL DEFAULT GETDATE(),
    [LastSellingDate] datetime NOT NULL DEFAULT GETDATE(),
    [SpecialPriceFromDate] datetime NOT NULL DEFAULT GETDATE(),
    [SpecialPriceToDate] datetime NOT NULL DEFAULT GETDATE(),
    [SpecialPrice] float NOT NULL DEFAULT 0,
    [Clearance] bit NOT NULL DEFAULT 0,
    [IsAlias] bit NOT NULL DEFAULT 0
);
CREATE TABLE [dbo].[BranchSales] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchID] int NOT NULL DEFAULT 0,
    [ItemCode] nvarchar(255) NULL,
    [InvoiceDate] datetime NULL
);
CREATE TABLE [dbo].[GRVLines] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BranchID] int NULL,
    [SupplierNumber] nvarchar(50) NULL,
    [GRVDate] datetime NULL,
    [GRVNumber] nvarchar(50) NULL,
    [PartNumber] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [Qty] float NOT NULL DEFAULT 0,
    [Price] float NOT NULL DEFAULT 0,
    [Total] float NOT NULL DEFAULT 0,
    [Warehouse] nvarchar(max) NULL,
    [InventoryGroup] nvarchar(max) NULL,
    [InventoryType] nvarchar(max) NULL,
    [InventoryBrand] nvarchar(max) NULL,
    [BranchName] nvarchar(50) NULL
);
CREATE TABLE [dbo].[InventoryWG] (
    [ItemCode] nvarchar(50) NOT NULL PRIMARY KEY,
    [Description] nvarchar(max) NULL
);
