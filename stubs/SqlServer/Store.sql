-- The point-of-sale program's own tables in its store database, as far as the plug-in reads and
-- writes them. Part of the SQL Server stand-in: run it once on a new store database (README).

CREATE TABLE Batch (
    BatchNumber int NOT NULL PRIMARY KEY,
    RegisterID int NOT NULL DEFAULT 0,
    Sales money NOT NULL DEFAULT 0,
    SalesPlusTax money NOT NULL DEFAULT 0,
    TotalTendered money NOT NULL DEFAULT 0
);

CREATE TABLE Configuration (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    StoreID int NOT NULL DEFAULT 0,
    StoreName nvarchar(50) NULL,
    Options2 int NOT NULL DEFAULT 0
);

INSERT INTO Configuration (StoreID, StoreName, Options2) VALUES (1, 'Store', 0);
GO

CREATE PROCEDURE pr_GetConfiguration AS
    SELECT ID, StoreID, StoreName, Options2 FROM Configuration;
GO

CREATE TABLE CustomButtons (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Number int NOT NULL DEFAULT 0,
    Caption nvarchar(50) NULL,
    ButtonCommand nvarchar(255) NULL,
    Description nvarchar(255) NULL,
    Picture image NULL,
    Style int NOT NULL DEFAULT 0,
    LastUpdated datetime NULL
);

CREATE TABLE DailySales (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Date datetime NOT NULL,
    Type int NOT NULL DEFAULT 0,
    TypeID int NOT NULL DEFAULT 0,
    Total money NOT NULL DEFAULT 0,
    StoreID int NOT NULL DEFAULT 0
);

CREATE TABLE Item (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LookupCode nvarchar(25) NOT NULL,
    Description nvarchar(30) NULL,
    Price money NOT NULL DEFAULT 0,
    Quantity float NOT NULL DEFAULT 0,
    Type int NOT NULL DEFAULT 0,
    PriceMustBeEntered bit NOT NULL DEFAULT 0,
    Active int NOT NULL DEFAULT 1
);

CREATE TABLE Register (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Printer1Options int NOT NULL DEFAULT 0,
    Printer2Options int NOT NULL DEFAULT 0
);

CREATE TABLE Tender (
    TenderId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Description nvarchar(25) NULL,
    Code nvarchar(10) NULL,
    AdditionalDetailType int NOT NULL DEFAULT 0,
    DisplayOrder int NOT NULL DEFAULT 0,
    AllowMultipleEntries bit NOT NULL DEFAULT 0,
    DoNotPopCashDrawer bit NOT NULL DEFAULT 0,
    PreventOverTendering bit NOT NULL DEFAULT 0,
    MaximumAmount money NOT NULL DEFAULT 0,
    Method nvarchar(10) NULL
);

CREATE TABLE TenderEntry (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TransactionNumber int NOT NULL DEFAULT 0,
    TenderID int NOT NULL DEFAULT 0,
    Description nvarchar(25) NULL,
    Amount money NOT NULL DEFAULT 0,
    AccountHolder nvarchar(50) NULL,
    AmountForeign money NOT NULL DEFAULT 0,
    AccountNumberLastFour nvarchar(4) NULL,
    SecureCardId int NOT NULL DEFAULT 0
);

CREATE TABLE TenderTotals (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BatchNumber int NOT NULL DEFAULT 0,
    TenderID int NOT NULL DEFAULT 0,
    Shift money NOT NULL DEFAULT 0,
    ShiftForeign money NOT NULL DEFAULT 0
);

CREATE TABLE Transactions (
    TransactionNumber int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    StoreID int NOT NULL DEFAULT 0,
    BatchNumber int NOT NULL DEFAULT 0,
    Time datetime NULL,
    CustomerID int NOT NULL DEFAULT 0,
    CashierID int NOT NULL DEFAULT 0,
    Total money NOT NULL DEFAULT 0,
    SalesTax money NOT NULL DEFAULT 0,
    ReferenceNumber nvarchar(50) NULL,
    Status int NOT NULL DEFAULT 0,
    ExchangeID int NOT NULL DEFAULT 0,
    ChannelType int NOT NULL DEFAULT 0,
    RecallID int NOT NULL DEFAULT 0,
    RecallType int NOT NULL DEFAULT 0,
    Refund_Transaction_Number int NOT NULL DEFAULT 0
);

CREATE TABLE TransactionEntry (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TransactionNumber int NOT NULL DEFAULT 0,
    StoreID int NOT NULL DEFAULT 0,
    FullPrice money NOT NULL DEFAULT 0,
    ItemID int NOT NULL DEFAULT 0,
    Price money NOT NULL DEFAULT 0,
    PriceSource smallint NOT NULL DEFAULT 0,
    Quantity real NOT NULL DEFAULT 0,
    SalesRepID int NOT NULL DEFAULT 0,
    Comment nvarchar(255) NULL
);
