-- Segmentation provider stand-in: the guest tables it selects from, in the Incenti5 database.
CREATE TABLE Guest (AccountNumber nvarchar(20) NOT NULL PRIMARY KEY, FullName nvarchar(200) NOT NULL, CardTier nvarchar(20) NULL, Gender int NOT NULL DEFAULT 0, BirthDate datetime2 NULL, SignupDate datetime2 NULL);
CREATE TABLE GuestActivity (AccountNumber nvarchar(20) NOT NULL, ActivityDate datetime2 NOT NULL, SlotsPts float NOT NULL DEFAULT 0, TablePts float NOT NULL DEFAULT 0);
GO
