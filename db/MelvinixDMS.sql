-- MelvinixDMS: the document store of MelvinixDMSDataContext.

CREATE TABLE [dbo].[FileMetaData] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FileID] uniqueidentifier NOT NULL,
    [KeyValue] nvarchar(255) NULL
);
CREATE TABLE [dbo].[Files] (
    [Id] uniqueidentifier NOT NULL PRIMARY KEY,
    [EntityNumber] nvarchar(255) NULL,
    [OriginalName] nvarchar(255) NULL,
    [FileData] varbinary(max) NULL
);
