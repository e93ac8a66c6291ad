-- ERP database (connection string ERP): the bill framework's own tables, the base data the lookups read,
-- and the work-log bill (工作日志). Each bill group adds its tables in CRM_ERP.<group>.sql.

-- Numbering: CreateBillCode gives HPrefix + (HCurNo+1) padded to HLength digits; CreateBillID gives HCurID+1.
CREATE TABLE Gy_BillCode (
    HBillType NVARCHAR(20) NOT NULL PRIMARY KEY,
    HBillName NVARCHAR(50) NOT NULL,
    HPrefix NVARCHAR(20) NOT NULL,
    HLength INT NOT NULL DEFAULT 6,
    HCurNo BIGINT NOT NULL DEFAULT 0,
    HCurID BIGINT NOT NULL DEFAULT 0
)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4008', N'工作日志', N'GZRZ', 6, 0, 0)
GO

-- Users of the bill forms and their rights (ClsPub.Security_Log), with the log of every check.
CREATE TABLE Gy_User (
    HUserName NVARCHAR(50) NOT NULL PRIMARY KEY,
    HEmpName NVARCHAR(50) NULL
)
GO
CREATE TABLE Gy_UserRight (
    HUserName NVARCHAR(50) NOT NULL,
    HRightName NVARCHAR(100) NOT NULL,
    PRIMARY KEY (HUserName, HRightName)
)
GO
CREATE TABLE Xt_SecurityLog (
    HID INT IDENTITY(1,1) PRIMARY KEY,
    HUserName NVARCHAR(50) NULL,
    HRightName NVARCHAR(100) NULL,
    HFlag INT NULL,
    HAllowed BIT NULL,
    HDate DATETIME NULL
)
GO
INSERT INTO Gy_User (HUserName, HEmpName) VALUES (N'admin', N'管理员')
GO
INSERT INTO Gy_User (HUserName, HEmpName) VALUES (N'张三', N'张三')
GO

-- Check flow (DBUtility.ClsPub): the levels of a flow and who signs each; the signatures given.
CREATE TABLE Xt_CheckFlow (
    HModName NVARCHAR(50) NOT NULL,
    HFlowID INT NOT NULL DEFAULT 0,
    HLevel INT NOT NULL,
    HUserName NVARCHAR(50) NOT NULL,
    PRIMARY KEY (HModName, HFlowID, HLevel)
)
GO
CREATE TABLE Xt_CheckFlowRecord (
    HModName NVARCHAR(50) NOT NULL,
    HInterID BIGINT NOT NULL DEFAULT 0,
    HBillNo NVARCHAR(50) NOT NULL DEFAULT '',
    HLevel INT NOT NULL,
    HChecker NVARCHAR(50) NULL,
    HCheckDate DATETIME NULL,
    HMainTable NVARCHAR(100) NULL
)
GO

-- Attachments (BLL.ClsXt_FileCtrl, Xt_File) and messages to employees (OA_EmpMessageBill).
CREATE TABLE Xt_Accessories (
    HBillNo NVARCHAR(50) NOT NULL,
    HBillType NVARCHAR(20) NOT NULL,
    HFileName NVARCHAR(255) NULL,
    HFileType NVARCHAR(20) NULL,
    HPath NVARCHAR(500) NULL,
    HFileSize BIGINT NULL,
    HRemark NVARCHAR(255) NULL,
    HMaker NVARCHAR(50) NULL,
    HMakeDate DATETIME NULL,
    HFile VARBINARY(MAX) NULL,
    PRIMARY KEY (HBillNo, HBillType)
)
GO
CREATE TABLE OA_EmpMessage (
    HID INT IDENTITY(1,1) PRIMARY KEY,
    HBillType NVARCHAR(20) NULL,
    HMainID BIGINT NULL,
    HEmpID BIGINT NULL,
    HMessage NVARCHAR(1000) NULL,
    HMaker NVARCHAR(50) NULL,
    HMakeDate DATETIME NULL
)
GO

-- Base data read by the lookups DAL.Cls<family>_<name>_View: HItemID, HNumber, HName; materials also HModel and
-- HUnitID, read through the view h_v_<family>_Material that adds the unit's number and name.
CREATE TABLE Gy_AreaSet (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_AreaSet (HNumber, HName) VALUES (N'01', N'华东区')
GO
INSERT INTO Gy_AreaSet (HNumber, HName) VALUES (N'02', N'华南区')
GO
CREATE TABLE Gy_BadReason (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_BadReason (HNumber, HName) VALUES (N'01', N'尺寸不良')
GO
INSERT INTO Gy_BadReason (HNumber, HName) VALUES (N'02', N'表面划伤')
GO
CREATE TABLE Gy_CareFor (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_CareFor (HNumber, HName) VALUES (N'01', N'节日问候')
GO
INSERT INTO Gy_CareFor (HNumber, HName) VALUES (N'02', N'生日关怀')
GO
CREATE TABLE Gy_ComKind (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_ComKind (HNumber, HName) VALUES (N'01', N'国有企业')
GO
INSERT INTO Gy_ComKind (HNumber, HName) VALUES (N'02', N'民营企业')
GO
CREATE TABLE Gy_ComScope (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_ComScope (HNumber, HName) VALUES (N'01', N'大型')
GO
INSERT INTO Gy_ComScope (HNumber, HName) VALUES (N'02', N'中小型')
GO
CREATE TABLE Gy_ComSort (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_ComSort (HNumber, HName) VALUES (N'01', N'生产商')
GO
INSERT INTO Gy_ComSort (HNumber, HName) VALUES (N'02', N'贸易商')
GO
CREATE TABLE Gy_CusType (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_CusType (HNumber, HName) VALUES (N'01', N'直销客户')
GO
INSERT INTO Gy_CusType (HNumber, HName) VALUES (N'02', N'经销客户')
GO
CREATE TABLE Gy_Customer (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_Customer (HNumber, HName) VALUES (N'01', N'上海华联机械有限公司')
GO
INSERT INTO Gy_Customer (HNumber, HName) VALUES (N'02', N'广州南方电器有限公司')
GO
CREATE TABLE Gy_Department (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_Department (HNumber, HName) VALUES (N'01', N'销售部')
GO
INSERT INTO Gy_Department (HNumber, HName) VALUES (N'02', N'技术部')
GO
CREATE TABLE Gy_DisposeWay (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_DisposeWay (HNumber, HName) VALUES (N'01', N'退货')
GO
INSERT INTO Gy_DisposeWay (HNumber, HName) VALUES (N'02', N'返修')
GO
CREATE TABLE Gy_Employee (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_Employee (HNumber, HName) VALUES (N'01', N'张三')
GO
INSERT INTO Gy_Employee (HNumber, HName) VALUES (N'02', N'李四')
GO
CREATE TABLE Gy_EvaluateStatus (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_EvaluateStatus (HNumber, HName) VALUES (N'01', N'满意')
GO
INSERT INTO Gy_EvaluateStatus (HNumber, HName) VALUES (N'02', N'不满意')
GO
CREATE TABLE Gy_QCResult2 (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_QCResult2 (HNumber, HName) VALUES (N'01', N'合格')
GO
INSERT INTO Gy_QCResult2 (HNumber, HName) VALUES (N'02', N'不合格')
GO
CREATE TABLE Gy_QCResult (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_QCResult (HNumber, HName) VALUES (N'01', N'让步接收')
GO
INSERT INTO Gy_QCResult (HNumber, HName) VALUES (N'02', N'报废')
GO
CREATE TABLE Gy_RepairType (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_RepairType (HNumber, HName) VALUES (N'01', N'保内维修')
GO
INSERT INTO Gy_RepairType (HNumber, HName) VALUES (N'02', N'保外维修')
GO
CREATE TABLE Gy_Repair (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_Repair (HNumber, HName) VALUES (N'01', N'更换配件')
GO
INSERT INTO Gy_Repair (HNumber, HName) VALUES (N'02', N'调试')
GO
CREATE TABLE Gy_SecType (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_SecType (HNumber, HName) VALUES (N'01', N'上门服务')
GO
INSERT INTO Gy_SecType (HNumber, HName) VALUES (N'02', N'电话服务')
GO
CREATE TABLE Gy_SellStyle (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_SellStyle (HNumber, HName) VALUES (N'01', N'现款')
GO
INSERT INTO Gy_SellStyle (HNumber, HName) VALUES (N'02', N'赊销')
GO
CREATE TABLE Gy_SellTool (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_SellTool (HNumber, HName) VALUES (N'01', N'展会')
GO
INSERT INTO Gy_SellTool (HNumber, HName) VALUES (N'02', N'广告')
GO
CREATE TABLE Gy_SellType (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_SellType (HNumber, HName) VALUES (N'01', N'推广')
GO
INSERT INTO Gy_SellType (HNumber, HName) VALUES (N'02', N'促销')
GO
CREATE TABLE Gy_SettleStyle (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_SettleStyle (HNumber, HName) VALUES (N'01', N'现金')
GO
INSERT INTO Gy_SettleStyle (HNumber, HName) VALUES (N'02', N'转账')
GO
CREATE TABLE Gy_Trade (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_Trade (HNumber, HName) VALUES (N'01', N'机械')
GO
INSERT INTO Gy_Trade (HNumber, HName) VALUES (N'02', N'电子')
GO
CREATE TABLE Gy_Unit (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_Unit (HNumber, HName) VALUES (N'01', N'个')
GO
INSERT INTO Gy_Unit (HNumber, HName) VALUES (N'02', N'台')
GO
CREATE TABLE Gy_Warehouse (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO Gy_Warehouse (HNumber, HName) VALUES (N'01', N'成品仓')
GO
INSERT INTO Gy_Warehouse (HNumber, HName) VALUES (N'02', N'配件仓')
GO
CREATE TABLE Gy_Material (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL,
    HModel NVARCHAR(100) NULL,
    HUnitID BIGINT NULL
)
GO
INSERT INTO Gy_Material (HNumber, HName, HModel, HUnitID) VALUES (N'1.01', N'空压机', N'KY-100', 2)
GO
INSERT INTO Gy_Material (HNumber, HName, HModel, HUnitID) VALUES (N'2.01', N'滤芯', N'LX-20', 1)
GO
CREATE VIEW h_v_Gy_Material AS
SELECT m.HItemID, m.HNumber, m.HName, m.HModel, m.HUnitID, u.HNumber AS HUnitNumber, u.HName AS HUnitName
FROM Gy_Material m LEFT JOIN Gy_Unit u ON u.HItemID = m.HUnitID
GO
CREATE TABLE IF_Customer (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO IF_Customer (HNumber, HName) VALUES (N'01', N'上海华联机械有限公司')
GO
INSERT INTO IF_Customer (HNumber, HName) VALUES (N'02', N'广州南方电器有限公司')
GO
CREATE TABLE IF_Department (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO IF_Department (HNumber, HName) VALUES (N'01', N'品质部')
GO
INSERT INTO IF_Department (HNumber, HName) VALUES (N'02', N'生产部')
GO
CREATE TABLE IF_Employee (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO IF_Employee (HNumber, HName) VALUES (N'01', N'王五')
GO
INSERT INTO IF_Employee (HNumber, HName) VALUES (N'02', N'赵六')
GO
CREATE TABLE IF_Group (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO IF_Group (HNumber, HName) VALUES (N'01', N'一组')
GO
INSERT INTO IF_Group (HNumber, HName) VALUES (N'02', N'二组')
GO
CREATE TABLE IF_Unit (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO IF_Unit (HNumber, HName) VALUES (N'01', N'个')
GO
INSERT INTO IF_Unit (HNumber, HName) VALUES (N'02', N'台')
GO
CREATE TABLE IF_Material (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL,
    HModel NVARCHAR(100) NULL,
    HUnitID BIGINT NULL
)
GO
INSERT INTO IF_Material (HNumber, HName, HModel, HUnitID) VALUES (N'1.01', N'空压机', N'KY-100', 2)
GO
INSERT INTO IF_Material (HNumber, HName, HModel, HUnitID) VALUES (N'2.01', N'滤芯', N'LX-20', 1)
GO
CREATE VIEW h_v_IF_Material AS
SELECT m.HItemID, m.HNumber, m.HName, m.HModel, m.HUnitID, u.HNumber AS HUnitNumber, u.HName AS HUnitName
FROM IF_Material m LEFT JOIN IF_Unit u ON u.HItemID = m.HUnitID
GO
CREATE TABLE A3_Currency (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO A3_Currency (HNumber, HName) VALUES (N'01', N'人民币')
GO
INSERT INTO A3_Currency (HNumber, HName) VALUES (N'02', N'美元')
GO
CREATE TABLE A3_Customer (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO A3_Customer (HNumber, HName) VALUES (N'01', N'上海华联机械有限公司')
GO
INSERT INTO A3_Customer (HNumber, HName) VALUES (N'02', N'广州南方电器有限公司')
GO
CREATE TABLE A3_Department (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO A3_Department (HNumber, HName) VALUES (N'01', N'销售部')
GO
INSERT INTO A3_Department (HNumber, HName) VALUES (N'02', N'生产部')
GO
CREATE TABLE A3_Employee (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO A3_Employee (HNumber, HName) VALUES (N'01', N'张三')
GO
INSERT INTO A3_Employee (HNumber, HName) VALUES (N'02', N'李四')
GO
CREATE TABLE A3_Unit (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO A3_Unit (HNumber, HName) VALUES (N'01', N'个')
GO
INSERT INTO A3_Unit (HNumber, HName) VALUES (N'02', N'台')
GO
CREATE TABLE A3_WareHouse (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO A3_WareHouse (HNumber, HName) VALUES (N'01', N'成品仓')
GO
INSERT INTO A3_WareHouse (HNumber, HName) VALUES (N'02', N'配件仓')
GO
CREATE TABLE A3_Material (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL,
    HModel NVARCHAR(100) NULL,
    HUnitID BIGINT NULL
)
GO
INSERT INTO A3_Material (HNumber, HName, HModel, HUnitID) VALUES (N'1.01', N'空压机', N'KY-100', 2)
GO
INSERT INTO A3_Material (HNumber, HName, HModel, HUnitID) VALUES (N'2.01', N'滤芯', N'LX-20', 1)
GO
CREATE VIEW h_v_A3_Material AS
SELECT m.HItemID, m.HNumber, m.HName, m.HModel, m.HUnitID, u.HNumber AS HUnitNumber, u.HName AS HUnitName
FROM A3_Material m LEFT JOIN A3_Unit u ON u.HItemID = m.HUnitID
GO

-- Contacts (联系人): the contact card's header table, read by DAL.ClsCrm_LinkManBill_View.
CREATE TABLE Crm_LinkManBillMain (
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
    HCusID BIGINT NULL,
    HName NVARCHAR(50) NULL, HEngName NVARCHAR(50) NULL, HCallName NVARCHAR(50) NULL, HCusFrom NVARCHAR(50) NULL,
    HDept NVARCHAR(50) NULL, HPost NVARCHAR(50) NULL, HManager NVARCHAR(50) NULL, HLead NVARCHAR(50) NULL,
    HFstLinkMan NVARCHAR(50) NULL, HLinkPhone NVARCHAR(50) NULL, HMovePhone NVARCHAR(50) NULL, HHomePhone NVARCHAR(50) NULL,
    HFax NVARCHAR(50) NULL, HEmail NVARCHAR(100) NULL, HQQ NVARCHAR(50) NULL
)
GO
CREATE TABLE Crm_LinkManBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL, HSourceBillNo NVARCHAR(50) NULL, HSourceBillType NVARCHAR(20) NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL
)
GO
CREATE VIEW h_v_Crm_LinkManBill_View AS
SELECT HInterID AS HItemID, HBillNo AS HNumber, HName, HCusID, HLinkPhone, HMovePhone FROM Crm_LinkManBillMain
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4005', N'联系人', N'LXR', 6, 2, 2)
GO
INSERT INTO Crm_LinkManBillMain (HInterID, HBillNo, HDate, HYear, HPeriod, HRemark, HBillStatus, HMaker, HMakeDate, HCusID, HName, HLinkPhone) VALUES (1, N'LXR000001', '2024-01-05', 2024, 1, N'', 1, N'admin', '2024-01-05', 1, N'陈经理', N'021-55550001')
GO
INSERT INTO Crm_LinkManBillMain (HInterID, HBillNo, HDate, HYear, HPeriod, HRemark, HBillStatus, HMaker, HMakeDate, HCusID, HName, HLinkPhone) VALUES (2, N'LXR000002', '2024-01-05', 2024, 1, N'', 1, N'admin', '2024-01-05', 2, N'林主管', N'020-55550002')
GO

-- 工作日志 (4008): every <Bill>Main carries the common header columns (HInterID .. HUpDateDate), every <Bill>Sub
-- HInterID and HEntryID; then one column per model field.
CREATE TABLE Crm_WorkNoteBillMain (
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
    HConText NVARCHAR(500) NULL,
    HCusID BIGINT NULL,
    HCusNumber NVARCHAR(50) NULL,
    HLinkManID BIGINT NULL,
    HWorkType NVARCHAR(50) NULL,
    HWorkStatus NVARCHAR(50) NULL,
    HAddr NVARCHAR(255) NULL,
    HFareMoney FLOAT NULL,
    HBeginTime DATETIME NULL,
    HEndTime DATETIME NULL,
    HProblem NVARCHAR(1000) NULL,
    HResolvent NVARCHAR(1000) NULL,
    HNote NVARCHAR(1000) NULL,
    HSourceInterID NVARCHAR(50) NULL,
    HSourceEntryID NVARCHAR(50) NULL
)
GO
CREATE TABLE Crm_WorkNoteBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL,
    HSourceEntryID BIGINT NULL,
    HSourceBillNo NVARCHAR(50) NULL,
    HSourceBillType NVARCHAR(20) NULL,
    HRelationQty FLOAT NULL,
    HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
