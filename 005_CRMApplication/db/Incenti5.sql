-- Incenti5 database (Incenti5Connection): the promotion engine's tables and columns that 005_CRMApplication reads (configuration, issued entries) and writes (trigger runs).
CREATE TABLE Promotion (ID int NOT NULL PRIMARY KEY, Name nvarchar(200) NOT NULL, Authorised bit NOT NULL DEFAULT 0, Complete bit NOT NULL DEFAULT 0);
CREATE TABLE PromotionItem (ID int NOT NULL PRIMARY KEY, PromotionID int NOT NULL, Type int NOT NULL, Status int NOT NULL DEFAULT 0);
CREATE TABLE PromotionItemDetail (PromotionItemID int NOT NULL, Name nvarchar(200) NOT NULL, UseVisits bit NOT NULL DEFAULT 0, UseFree bit NOT NULL DEFAULT 0, UsePoints bit NOT NULL DEFAULT 0, UseBonus bit NOT NULL DEFAULT 0);
CREATE TABLE PromotionItemPeriod (PromotionItemID int NOT NULL, StartDateTime datetime2 NOT NULL, EndDateTime datetime2 NOT NULL, EarnStartDateTime datetime2 NOT NULL, EarnEndDateTime datetime2 NOT NULL, EventDateTime datetime2 NOT NULL, ExpiryDateTime datetime2 NULL);
CREATE TABLE PromotionItemParticipant (PromotionItemID int NOT NULL, GroupID int NULL, TierID int NULL, Limited bit NOT NULL DEFAULT 0, [Limit] int NULL);
CREATE TABLE PromotionItemSpecialFilter (
    PromotionItemID int NOT NULL,
    UseGender bit NOT NULL DEFAULT 0, Male bit NOT NULL DEFAULT 0, Female bit NOT NULL DEFAULT 0,
    UseBirthday bit NOT NULL DEFAULT 0, BirthDayType int NOT NULL DEFAULT 0,
    UseAge bit NOT NULL DEFAULT 0, AgeStart int NULL, AgeEnd int NULL,
    useSignup bit NOT NULL DEFAULT 0, SignupStartDate datetime2 NULL, SignupEndDate datetime2 NULL,
    UseAniversary bit NOT NULL DEFAULT 0, AniversaryDayType int NOT NULL DEFAULT 0);
CREATE TABLE Tier (ID int NOT NULL PRIMARY KEY, Code nvarchar(20) NOT NULL);
CREATE TABLE Groups (ID int NOT NULL PRIMARY KEY);
CREATE TABLE GroupMember (GroupID int NOT NULL, AccountNumber nvarchar(20) NOT NULL);
CREATE TABLE PointsType (ID int NOT NULL PRIMARY KEY, Code nvarchar(20) NOT NULL, Name nvarchar(50) NOT NULL);
CREATE TABLE FreeCriteriaHeader (ID int NOT NULL PRIMARY KEY, PromotionItemId int NOT NULL);
CREATE TABLE FreeCriteriaDetail (FreeCriteriaHeaderID int NOT NULL, GroupID int NULL, TierID int NULL, FreeCount int NOT NULL);
CREATE TABLE PointsCriteriaHeader (ID int NOT NULL PRIMARY KEY, PromotionItemId int NOT NULL, PointsTypeID int NOT NULL);
CREATE TABLE PointsCriteriaDetail (PointsCriteriaHeaderID int NOT NULL, GroupID int NULL, TierID int NULL, PointsRequired int NOT NULL, EntryCount int NOT NULL);
CREATE TABLE VisitsCriteriaHeaders (ID int NOT NULL PRIMARY KEY, PromotionItemId int NOT NULL);
CREATE TABLE VisitsCriteriaDetail (VisitsCriteriaHeaderID int NOT NULL, GroupID int NULL, TierID int NULL, VisitsRequired int NOT NULL, EntryCount int NOT NULL);
CREATE TABLE PointsBonusCriteriaHeader (ID int NOT NULL PRIMARY KEY, PromotionItemId int NOT NULL, PointsTypeID int NOT NULL);
CREATE TABLE PointsBonusCriteriaDetail (PointsBonusCriteriaHeaderID int NOT NULL, TierID int NULL, PointsRequired int NOT NULL, EntryCount int NOT NULL);
CREATE TABLE ContributingBonusCriteriaHeader (ID int NOT NULL PRIMARY KEY, ContributeToPromotionItemID int NOT NULL, EntryCount int NOT NULL);
CREATE TABLE ScheduledBonusCriteriaHeader (ID int NOT NULL PRIMARY KEY, PromotionItemId int NOT NULL);
CREATE TABLE ScheduledBonusCriteriaDetail (ScheduledBonusCriteriaHeaderID int NOT NULL, EntryCount int NOT NULL);
CREATE TABLE SpecialDay (ID int NOT NULL PRIMARY KEY);
CREATE TABLE SpecialDayBonusCriteriaHeader (ID int NOT NULL PRIMARY KEY, PointsBonusCriteriaHeaderID int NOT NULL, SpecialDayID int NOT NULL, EntryCount int NOT NULL);
CREATE TABLE VoucherConfig (PromotionItemID int NOT NULL, Limited bit NOT NULL DEFAULT 0, LimitedTo int NULL);
CREATE TABLE ElectronicDrawConfig (PromotionItemID int NOT NULL, Limited bit NOT NULL DEFAULT 0, LimitedTo int NULL);
CREATE TABLE EntryHeaderTx (ID int NOT NULL PRIMARY KEY, PromotionItemID int NOT NULL, AccountNumber nvarchar(20) NOT NULL);
CREATE TABLE EntryDetailTx (
    EntryHeaderTxID int NOT NULL, EntryType int NOT NULL, TierID int NOT NULL DEFAULT 0, GroupID int NOT NULL DEFAULT 0, Entries int NOT NULL,
    TierRule bit NOT NULL DEFAULT 0, GroupRule bit NOT NULL DEFAULT 0, FromPromotionItemID int NULL, SpecialDayID int NULL, QualifyingCriteriaID int NULL, PointsTypeCode nvarchar(20) NULL);
CREATE TABLE EntryInjection (PromotionItemID int NOT NULL, AccountNumber nvarchar(20) NOT NULL);
GO
CREATE TABLE PromotionTriggerHeaderTx (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LastExecuted datetime2 NOT NULL,
    PromotionId int NOT NULL,
    PromotionItemId int NOT NULL,
    PromotionDisplayName nvarchar(200) NULL,
    PromotionItemDisplayName nvarchar(200) NULL,
    MinSlotsPts int NULL, MinTablePts int NULL, MinTotalPts int NULL, MinVisits int NULL,
    IssueStart datetime2 NOT NULL, IssueEnd datetime2 NOT NULL, EarnStart datetime2 NOT NULL, EarnEnd datetime2 NOT NULL,
    EventDate datetime2 NULL,
    PromotionState nvarchar(50) NULL);
CREATE TABLE PromotionTriggerTx (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PromotionTriggerHeaderTxId int NOT NULL,
    GuestFullName nvarchar(200) NULL,
    AccountNumber nvarchar(20) NOT NULL,
    CardTier nvarchar(20) NULL,
    SlotsPts float NOT NULL DEFAULT 0, TablePts float NOT NULL DEFAULT 0, TotalPts float NOT NULL DEFAULT 0,
    IsLimited bit NOT NULL DEFAULT 0, IsLimitApplied bit NOT NULL DEFAULT 0,
    TotalVisits int NOT NULL DEFAULT 0, TotalIssuedTickets int NOT NULL DEFAULT 0, TotalQualifiedTickets int NOT NULL DEFAULT 0,
    TotalInjectionsAllocated int NULL, TotalInjectionsIssued int NULL);
CREATE TABLE PromotionTriggerQualifiedTx (
    Id int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PromotionTriggerTxId int NOT NULL,
    QualifiedAmount int NOT NULL,
    EntryType int NOT NULL,
    PointsTypeId int NOT NULL,
    CriteriaReference nvarchar(100) NULL,
    GroupQualified bit NOT NULL, TierQualified bit NOT NULL,
    TotalIssuedTickets int NOT NULL,
    IsOverallLimited bit NOT NULL, IsGroupLimited bit NOT NULL, IsTierLimited bit NOT NULL,
    IssuedAmount int NOT NULL,
    IsLimited bit NOT NULL, IsLimitApplied bit NOT NULL);
GO
