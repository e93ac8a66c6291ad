-- ERP database, CRM sales, contacts and master files: numbering, the bills' tables, the sales-clue
-- source the opportunity picks from, and the selection views h_v_Crm_ClueBillList / h_v_Crm_SellChanceBillList.

INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4001', N'销售机会', N'XSJH', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4002', N'销售机会变更', N'JHBG', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4004', N'联系记录', N'LXJL', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4006', N'市场活动', N'SCHD', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4007', N'工作计划', N'GZJH', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4015', N'营销活动', N'YXHD', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4020', N'产品档案单', N'CPDA', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4021', N'客户档案单', N'KHDA', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4023', N'客户关怀', N'KHGH', 6, 0, 0)
GO

-- The rights the sales campaign (营销活动) checks, granted to admin.
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Crm_SellCampaignBill_Edit')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Crm_SellCampaignBill_Check')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Crm_SellCampaignBill_Close')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Crm_SellCampaignBill_Delete')
GO

-- Each <Bill>Main carries the common header columns (HInterID .. HUpDateDate), each <Bill>Sub HInterID and
-- HEntryID; then one column per model field.
CREATE TABLE Crm_CampaignBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HYear INT NULL,
    HPeriod INT NULL,
    HRemark NVARCHAR(500) NULL,
    HBillStatus INT NULL DEFAULT 0,
    HMaker NVARCHAR(50) NULL, HMakeDate DATETIME NULL,
    HChecker NVARCHAR(50) NULL, HCheckDate DATETIME NULL,
    HCloseMan NVARCHAR(50) NULL, HCloseDate DATETIME NULL,
    HDeleteMan NVARCHAR(50) NULL, HDeleteDate DATETIME NULL,
    HUpDater NVARCHAR(50) NULL, HUpDateDate DATETIME NULL,
    HCampaignName NVARCHAR(255) NULL, HCampaignStatus NVARCHAR(255) NULL, HCampaignType NVARCHAR(255) NULL, HManager NVARCHAR(255) NULL, HPlanResult NVARCHAR(255) NULL,
    HProduct NVARCHAR(255) NULL, HSponsor NVARCHAR(255) NULL, HSponsorQty NVARCHAR(255) NULL, HTarget NVARCHAR(255) NULL, HTargetArea NVARCHAR(255) NULL,
    HPlanBackRate FLOAT NULL, HPlanCost FLOAT NULL, HPlanEarning FLOAT NULL, HPlanResponseQty FLOAT NULL, HPlanSellQty FLOAT NULL,
    HRelBackRate FLOAT NULL, HRelCost FLOAT NULL, HRelResponseQty FLOAT NULL, HRelSellQty FLOAT NULL,
    HEndDate DATETIME NULL
)
GO
CREATE TABLE Crm_CampaignBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL, HSourceBillNo NVARCHAR(255) NULL, HSourceBillType NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_SellCampaignBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HYear INT NULL,
    HPeriod INT NULL,
    HRemark NVARCHAR(500) NULL,
    HBillStatus INT NULL DEFAULT 0,
    HMaker NVARCHAR(50) NULL, HMakeDate DATETIME NULL,
    HChecker NVARCHAR(50) NULL, HCheckDate DATETIME NULL,
    HCloseMan NVARCHAR(50) NULL, HCloseDate DATETIME NULL,
    HDeleteMan NVARCHAR(50) NULL, HDeleteDate DATETIME NULL,
    HUpDater NVARCHAR(50) NULL, HUpDateDate DATETIME NULL,
    HCampaignStatus NVARCHAR(255) NULL, HContext NVARCHAR(255) NULL, HName NVARCHAR(255) NULL, HNote NVARCHAR(255) NULL, HTarget NVARCHAR(255) NULL,
    HDays BIGINT NULL, HDeptID BIGINT NULL, HEmpID BIGINT NULL, HSell BIGINT NULL, HSellTypeID BIGINT NULL,
    HPlanBegin DATETIME NULL, HPlanEnd DATETIME NULL, HRelBegin DATETIME NULL, HRelEnd DATETIME NULL
)
GO
CREATE TABLE Crm_SellCampaignBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HCloseMan NVARCHAR(255) NULL, HNote NVARCHAR(255) NULL, HRemark NVARCHAR(255) NULL, HSourceBillNo NVARCHAR(255) NULL, HSourceBillType NVARCHAR(255) NULL,
    HCusID BIGINT NULL, HEmpID BIGINT NULL, HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    HCloseType BIT NULL,
    HEntryCloseDate DATETIME NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_SellChanceBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HYear INT NULL,
    HPeriod INT NULL,
    HRemark NVARCHAR(500) NULL,
    HBillStatus INT NULL DEFAULT 0,
    HMaker NVARCHAR(50) NULL, HMakeDate DATETIME NULL,
    HChecker NVARCHAR(50) NULL, HCheckDate DATETIME NULL,
    HCloseMan NVARCHAR(50) NULL, HCloseDate DATETIME NULL,
    HDeleteMan NVARCHAR(50) NULL, HDeleteDate DATETIME NULL,
    HUpDater NVARCHAR(50) NULL, HUpDateDate DATETIME NULL,
    HChanceName NVARCHAR(255) NULL, HChanceStatus NVARCHAR(255) NULL, HChanceType NVARCHAR(255) NULL, HCusFrom NVARCHAR(255) NULL, HCusName NVARCHAR(255) NULL,
    HManager NVARCHAR(255) NULL, HNewOperation NVARCHAR(255) NULL, HNext NVARCHAR(255) NULL, HOldOperation NVARCHAR(255) NULL, HSellStatus NVARCHAR(255) NULL,
    HSourceInterID NVARCHAR(255) NULL, HSourceEntryID NVARCHAR(255) NULL,
    HCusID BIGINT NULL, HLinkManID BIGINT NULL,
    HFeasibility FLOAT NULL, HSumMoney FLOAT NULL,
    HEndDate DATETIME NULL
)
GO
CREATE TABLE Crm_SellChanceBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL, HSourceBillNo NVARCHAR(255) NULL, HSourceBillType NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_SellChanceChangeBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HYear INT NULL,
    HPeriod INT NULL,
    HRemark NVARCHAR(500) NULL,
    HBillStatus INT NULL DEFAULT 0,
    HMaker NVARCHAR(50) NULL, HMakeDate DATETIME NULL,
    HChecker NVARCHAR(50) NULL, HCheckDate DATETIME NULL,
    HCloseMan NVARCHAR(50) NULL, HCloseDate DATETIME NULL,
    HDeleteMan NVARCHAR(50) NULL, HDeleteDate DATETIME NULL,
    HUpDater NVARCHAR(50) NULL, HUpDateDate DATETIME NULL,
    HChanceName NVARCHAR(255) NULL, HChangeNote NVARCHAR(255) NULL, HCusName NVARCHAR(255) NULL, HCusNumber NVARCHAR(255) NULL, HSellStatus NVARCHAR(255) NULL,
    HCusID BIGINT NULL, HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL
)
GO
CREATE TABLE Crm_SellChanceChangeBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL, HSourceBillNo NVARCHAR(255) NULL, HSourceBillType NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_LinkNoteBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HYear INT NULL,
    HPeriod INT NULL,
    HRemark NVARCHAR(500) NULL,
    HBillStatus INT NULL DEFAULT 0,
    HMaker NVARCHAR(50) NULL, HMakeDate DATETIME NULL,
    HChecker NVARCHAR(50) NULL, HCheckDate DATETIME NULL,
    HCloseMan NVARCHAR(50) NULL, HCloseDate DATETIME NULL,
    HDeleteMan NVARCHAR(50) NULL, HDeleteDate DATETIME NULL,
    HUpDater NVARCHAR(50) NULL, HUpDateDate DATETIME NULL,
    HConText NVARCHAR(255) NULL, HCusStatus NVARCHAR(255) NULL, HDescription NVARCHAR(255) NULL, HLinkType NVARCHAR(255) NULL, HManager NVARCHAR(255) NULL,
    HSellStatus NVARCHAR(255) NULL, HSourceInterID NVARCHAR(255) NULL, HSourceEntryID NVARCHAR(255) NULL,
    HCusID BIGINT NULL, HLinkManID BIGINT NULL,
    HLinkTime DATETIME NULL, HNextLinkDate DATETIME NULL
)
GO
CREATE TABLE Crm_LinkNoteBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL, HSourceBillNo NVARCHAR(255) NULL, HSourceBillType NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_WorkPlanBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HYear INT NULL,
    HPeriod INT NULL,
    HRemark NVARCHAR(500) NULL,
    HBillStatus INT NULL DEFAULT 0,
    HMaker NVARCHAR(50) NULL, HMakeDate DATETIME NULL,
    HChecker NVARCHAR(50) NULL, HCheckDate DATETIME NULL,
    HCloseMan NVARCHAR(50) NULL, HCloseDate DATETIME NULL,
    HDeleteMan NVARCHAR(50) NULL, HDeleteDate DATETIME NULL,
    HUpDater NVARCHAR(50) NULL, HUpDateDate DATETIME NULL,
    HAddr NVARCHAR(255) NULL, HConText NVARCHAR(255) NULL, HCusNumber NVARCHAR(255) NULL, HLev NVARCHAR(255) NULL, HWorkStatus NVARCHAR(255) NULL,
    HWorkType NVARCHAR(255) NULL, HSourceInterID NVARCHAR(255) NULL, HSourceEntryID NVARCHAR(255) NULL,
    HCusID BIGINT NULL, HLinkManID BIGINT NULL,
    HBeginDate DATETIME NULL, HEndDate DATETIME NULL
)
GO
CREATE TABLE Crm_WorkPlanBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL, HSourceBillNo NVARCHAR(255) NULL, HSourceBillType NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_CustomerFileMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HYear INT NULL,
    HPeriod INT NULL,
    HRemark NVARCHAR(500) NULL,
    HBillStatus INT NULL DEFAULT 0,
    HMaker NVARCHAR(50) NULL, HMakeDate DATETIME NULL,
    HChecker NVARCHAR(50) NULL, HCheckDate DATETIME NULL,
    HCloseMan NVARCHAR(50) NULL, HCloseDate DATETIME NULL,
    HDeleteMan NVARCHAR(50) NULL, HDeleteDate DATETIME NULL,
    HUpDater NVARCHAR(50) NULL, HUpDateDate DATETIME NULL,
    HBankroll NVARCHAR(255) NULL, HCity NVARCHAR(255) NULL, HComAddress NVARCHAR(255) NULL, HComERPStatus NVARCHAR(255) NULL, HComNote NVARCHAR(255) NULL,
    HComTarget NVARCHAR(255) NULL, HComTradeNo NVARCHAR(255) NULL, HCountry NVARCHAR(255) NULL, HCreditLevel NVARCHAR(255) NULL, HCusForm NVARCHAR(255) NULL,
    HCusName NVARCHAR(255) NULL, HEvaluate NVARCHAR(255) NULL, HFax NVARCHAR(255) NULL, HHelpCode NVARCHAR(255) NULL, HLawMan NVARCHAR(255) NULL,
    HLinkMan NVARCHAR(255) NULL, HLinkPhone NVARCHAR(255) NULL, HName NVARCHAR(255) NULL, HNumber NVARCHAR(255) NULL, HPostNo NVARCHAR(255) NULL,
    HProvince NVARCHAR(255) NULL, HSellProduct NVARCHAR(255) NULL, HShortName NVARCHAR(255) NULL, HStatus NVARCHAR(255) NULL, HTurnover NVARCHAR(255) NULL,
    HAreaID BIGINT NULL, HComKindID BIGINT NULL, HComScopeID BIGINT NULL, HComSortID BIGINT NULL, HComTradeID BIGINT NULL,
    HCusID BIGINT NULL, HCusTypeID BIGINT NULL, HDeptID BIGINT NULL, HEmpCount BIGINT NULL, HManagerID BIGINT NULL,
    HFoundDate DATETIME NULL
)
GO
CREATE TABLE Crm_CustomerFileSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL, HSourceBillNo NVARCHAR(255) NULL, HSourceBillType NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_ProductFileMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HYear INT NULL,
    HPeriod INT NULL,
    HRemark NVARCHAR(500) NULL,
    HBillStatus INT NULL DEFAULT 0,
    HMaker NVARCHAR(50) NULL, HMakeDate DATETIME NULL,
    HChecker NVARCHAR(50) NULL, HCheckDate DATETIME NULL,
    HCloseMan NVARCHAR(50) NULL, HCloseDate DATETIME NULL,
    HDeleteMan NVARCHAR(50) NULL, HDeleteDate DATETIME NULL,
    HUpDater NVARCHAR(50) NULL, HUpDateDate DATETIME NULL,
    HBarCode NVARCHAR(255) NULL, HModel NVARCHAR(255) NULL, HModel2 NVARCHAR(255) NULL, HName NVARCHAR(255) NULL, HNumber NVARCHAR(255) NULL,
    HYQTNo NVARCHAR(255) NULL,
    HCusID BIGINT NULL, HDeptID BIGINT NULL, HFreeMaintainCount BIGINT NULL, HMaterID BIGINT NULL, HUnitID BIGINT NULL,
    HAfterMaintainHour REAL NULL, HFirstMaintainHour REAL NULL, HFreeMaintainTime REAL NULL, HFreeMaintainYear REAL NULL, HWorkTimes REAL NULL,
    HStopCheck BIT NULL,
    HOutComDate DATETIME NULL, HRunTimes DATETIME NULL
)
GO
CREATE TABLE Crm_ProductFileSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL, HSourceBillNo NVARCHAR(255) NULL, HSourceBillType NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_CusCareForBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HYear INT NULL,
    HPeriod INT NULL,
    HRemark NVARCHAR(500) NULL,
    HBillStatus INT NULL DEFAULT 0,
    HMaker NVARCHAR(50) NULL, HMakeDate DATETIME NULL,
    HChecker NVARCHAR(50) NULL, HCheckDate DATETIME NULL,
    HCloseMan NVARCHAR(50) NULL, HCloseDate DATETIME NULL,
    HDeleteMan NVARCHAR(50) NULL, HDeleteDate DATETIME NULL,
    HUpDater NVARCHAR(50) NULL, HUpDateDate DATETIME NULL,
    HNote NVARCHAR(255) NULL,
    HCareForID BIGINT NULL, HCusID BIGINT NULL, HDeptID BIGINT NULL, HEmpID BIGINT NULL, HFrequency BIGINT NULL,
    HNextTime DATETIME NULL
)
GO
CREATE TABLE Crm_CusCareForBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL, HSourceBillNo NVARCHAR(255) NULL, HSourceBillType NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO

-- Sales clues (销售线索, bill type 4014): no form of this program enters them; the opportunity (销售机会) picks
-- one as its source through h_v_Crm_ClueBillList.
CREATE TABLE Crm_ClueBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY,
    HBillNo NVARCHAR(50) NOT NULL,
    HDate DATETIME NULL,
    HClueName NVARCHAR(255) NULL,
    HManager NVARCHAR(50) NULL,
    HCusID BIGINT NULL,
    HRemark NVARCHAR(500) NULL
)
GO
INSERT INTO Crm_ClueBillMain (HInterID, HBillNo, HDate, HClueName, HManager, HCusID, HRemark) VALUES (1, N'XSXS000001', '2024-01-08', N'生产线改造需求', N'张三', 1, N'')
GO
INSERT INTO Crm_ClueBillMain (HInterID, HBillNo, HDate, HClueName, HManager, HCusID, HRemark) VALUES (2, N'XSXS000002', '2024-01-09', N'空调配件采购', N'李四', 2, N'')
GO
CREATE VIEW h_v_Crm_ClueBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, N'4014' AS HBillType, m.HBillNo AS 单据号, m.HDate AS 日期, m.HClueName AS 线索主题,
       m.HManager AS 负责人, m.HCusID, c.HNumber AS 客户代码, c.HName AS 客户
FROM Crm_ClueBillMain m LEFT JOIN Gy_Customer c ON c.HItemID = m.HCusID
GO

-- Sales opportunities as a source (联系记录, 工作计划, 工作日志, 销售机会变更 pick from it).
CREATE VIEW h_v_Crm_SellChanceBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, N'4001' AS HBillType, m.HBillNo AS 单据号, m.HDate AS 日期, m.HChanceName AS 机会名称,
       m.HSellStatus AS 销售阶段, m.HChanceStatus AS 机会状态, m.HCusID, c.HNumber AS 客户代码, c.HName AS 客户名称,
       m.HLinkManID, l.HName AS 联系人, m.HManager AS 负责人
FROM Crm_SellChanceBillMain m LEFT JOIN Gy_Customer c ON c.HItemID = m.HCusID
     LEFT JOIN Crm_LinkManBillMain l ON l.HInterID = m.HLinkManID
GO
