-- CRM database (DefaultConnection): the tables of the EF context (CRM.Infra.Persistence.DataContext) and of CreateTrigger/HasTrigger/DeleteTrigger.
CREATE SCHEMA CRM;
GO
CREATE TABLE CRM.PromotionTrigger (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PromotionId int NOT NULL,
    PromotionItemId int NOT NULL,
    PromotionDisplayName nvarchar(200) NULL,
    PromotionItemDisplayName nvarchar(200) NULL,
    QueryEachPromotionItem bit NOT NULL DEFAULT 0,
    PromotionItemIds nvarchar(400) NULL,
    Authorised bit NOT NULL DEFAULT 0,
    CreatedOn datetime2 NOT NULL DEFAULT GETDATE()
);
GO
CREATE TABLE CRM.Schedule (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Active bit NOT NULL,
    Interval int NOT NULL,
    IntervalOccurance int NOT NULL
);
GO
CREATE TABLE CRM.ScheduleInterval (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ScheduleId int NOT NULL REFERENCES CRM.Schedule (Id) ON DELETE CASCADE
);
GO
