-- The plug-in's own tables in the store database. Run it once on the store database, after the
-- point-of-sale program's tables exist (README).

CREATE TABLE CyraVel (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OrderId nvarchar(20) NULL,
    ParentId int NOT NULL DEFAULT 0,
    AccountLastFour nvarchar(4) NULL,
    Expiration datetime NULL,
    RMSTenderEntryId uniqueidentifier NULL,
    RequestedAmount money NOT NULL DEFAULT 0,
    AuthorizedAmount money NOT NULL DEFAULT 0,
    ApprovalCode nvarchar(50) NULL,
    ReferenceId nvarchar(50) NULL,
    RequestedServiceType int NOT NULL DEFAULT 0,
    ManualReviewRequired bit NOT NULL DEFAULT 0,
    Signature image NULL,
    PayerData nvarchar(max) NULL,
    Time datetime NULL,
    CashierId int NOT NULL DEFAULT 0,
    BIN nvarchar(10) NULL,
    TransactionNumber int NULL,
    PaymentProcessorType int NOT NULL DEFAULT 0,
    Tip money NOT NULL DEFAULT 0,
    Service nvarchar(50) NULL,
    InvoiceNumber nvarchar(50) NULL,
    GiftOrderId bigint NOT NULL DEFAULT 0,
    ManagedPayerDataId int NULL,
    ReportAmount money NOT NULL DEFAULT 0,
    ActionCode int NOT NULL DEFAULT 1,
    TerminalId nvarchar(50) NULL
);

CREATE TABLE CyraVelConfiguration (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Name nvarchar(50) NULL,
    CyraVelConfigurationType int NOT NULL DEFAULT 0,
    Value nvarchar(255) NULL
);

CREATE TABLE CyraVelVersion (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DatabaseVersion int NOT NULL DEFAULT 0,
    UpgradedOn datetime NULL,
    DataDictVersion nvarchar(20) NULL
);

CREATE TABLE CyraVelServices (
    Name nvarchar(50) NOT NULL PRIMARY KEY,
    Value nvarchar(255) NULL
);

CREATE TABLE ManagedPayerData (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerId int NOT NULL DEFAULT 0,
    PayerData nvarchar(max) NULL,
    Last4 nvarchar(4) NULL,
    Expiration nvarchar(10) NULL,
    CardHolderName nvarchar(50) NULL,
    FirstDigits nvarchar(10) NULL,
    FirstDigit nvarchar(1) NULL,
    PaymentProcessorType int NOT NULL DEFAULT 0,
    SecondaryId nvarchar(50) NULL,
    SecondaryIdType int NOT NULL DEFAULT 0
);

CREATE TABLE TipsPayments (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TransactionEntryId int NOT NULL DEFAULT 0,
    TransactionNumber int NOT NULL DEFAULT 0,
    RMSTenderEntryId uniqueidentifier NULL,
    Status int NOT NULL DEFAULT 1,
    TipAmount money NOT NULL DEFAULT 0
);

CREATE TABLE StoreAccount (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Tag nvarchar(50) NOT NULL,
    Address nvarchar(255) NULL,
    Phone nvarchar(30) NULL,
    LastUpdated datetime NULL
);
