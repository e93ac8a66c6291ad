-- Project bills: 立项申请单 4701, 项目验收单 4702, 设计图纸申请单 4720 with its list view and check flow 4730.
CREATE TABLE Pro_ProjectRequestBillMain (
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
    HProjectNo NVARCHAR(50) NULL, HProjectName NVARCHAR(100) NULL,
    HDeptID BIGINT NULL, HDeptNumber NVARCHAR(50) NULL,
    HEmpID BIGINT NULL, HEmpNumber NVARCHAR(50) NULL,
    HManagerID BIGINT NULL, HManagerNumber NVARCHAR(50) NULL,
    HArtManagerID BIGINT NULL, HArtManagerNumber NVARCHAR(50) NULL,
    HPlanBeginDate DATETIME NULL, HPlanEndDate DATETIME NULL,
    HProjectMoney FLOAT NULL, HFileQty BIGINT NULL,
    HExplanation NVARCHAR(1000) NULL, HAnalyse NVARCHAR(1000) NULL, HKeyAolve NVARCHAR(1000) NULL,
    HPlanResult NVARCHAR(1000) NULL, HAdvice NVARCHAR(1000) NULL
)
GO
CREATE TABLE Pro_ProjectRequestBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL, HSourceBillNo NVARCHAR(50) NULL, HSourceBillType NVARCHAR(20) NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4701', N'立项申请单', N'LXSQ', 6, 0, 0)
GO
CREATE TABLE Pro_ProjectCheckBillMain (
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
    HProjectNo NVARCHAR(50) NULL, HProjectName NVARCHAR(100) NULL,
    HDeptID BIGINT NULL, HDeptNumber NVARCHAR(50) NULL,
    HManagerID BIGINT NULL, HManagerNumber NVARCHAR(50) NULL,
    HArtManagerID BIGINT NULL, HArtManagerNumber NVARCHAR(50) NULL,
    HPlanBeginDate DATETIME NULL, HPlanEndDate DATETIME NULL, HBeginDate DATETIME NULL, HEndDate DATETIME NULL,
    HProjectMoney FLOAT NULL, HRelMoney FLOAT NULL,
    HResult NVARCHAR(1000) NULL
)
GO
CREATE TABLE Pro_ProjectCheckBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL, HSourceBillNo NVARCHAR(50) NULL, HSourceBillType NVARCHAR(20) NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4702', N'项目验收单', N'XMYS', 6, 0, 0)
GO
CREATE TABLE Pro_DesignBlueRequestBillMain (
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
    HDeptID BIGINT NULL, HDeptNumber NVARCHAR(50) NULL,
    HCusID BIGINT NULL, HCusNumber NVARCHAR(50) NULL,
    HLinkManID BIGINT NULL, HLinkPhone NVARCHAR(50) NULL, HAddress NVARCHAR(255) NULL,
    HEmpID BIGINT NULL, HEmpNumber NVARCHAR(50) NULL,
    HTestDate DATETIME NULL,
    HDesignNote NVARCHAR(2000) NULL
)
GO
CREATE TABLE Pro_DesignBlueRequestBillSub (
    HInterID BIGINT NOT NULL,
    HEntryID INT NOT NULL,
    HRemark NVARCHAR(255) NULL,
    HSourceInterID BIGINT NULL, HSourceEntryID BIGINT NULL, HSourceBillNo NVARCHAR(50) NULL, HSourceBillType NVARCHAR(20) NULL,
    HRelationQty FLOAT NULL, HRelationMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4720', N'设计图纸申请单', N'SJTZ', 6, 0, 0)
GO
-- 设计图纸申请单列表: one row per line (a bill without lines shows once), columns as the query dialog reads them;
-- the bill names no material, so HMaterID (the column the list's print keys its rows on) is 0 on every row.
CREATE VIEW h_v_Pro_DesignBlueRequestBillList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillNo AS 单据号, m.HDate AS 日期,
    d.HName AS 申请部门, c.HNumber AS 客户代码, c.HName AS 客户, l.HName AS 联系人, m.HLinkPhone AS 联系电话, m.HAddress AS 地址,
    e.HName AS 负责人, m.HTestDate AS 测试日期, m.HDesignNote AS 设计内容及要求, m.HRemark AS 表头备注,
    s.HRemark AS 备注, s.HSourceBillNo AS 源单单号, s.HRelationQty AS 关联数量, s.HRelationMoney AS 关联金额,
    0 AS HMaterID,
    m.HMaker AS 制单人, m.HMakeDate AS 制单日期, m.HChecker AS 审核人, m.HCheckDate AS 审核日期, m.HCloseMan AS 关闭人, m.HDeleteMan AS 作废人
FROM Pro_DesignBlueRequestBillMain m
LEFT JOIN Pro_DesignBlueRequestBillSub s ON s.HInterID = m.HInterID
LEFT JOIN Gy_Department d ON d.HItemID = m.HDeptID
LEFT JOIN Gy_Customer c ON c.HItemID = m.HCusID
LEFT JOIN h_v_Crm_LinkManBill_View l ON l.HItemID = m.HLinkManID
LEFT JOIN Gy_Employee e ON e.HItemID = m.HEmpID
GO
-- Check flow 4730 of the design-drawing request: two levels.
INSERT INTO Xt_CheckFlow (HModName, HFlowID, HLevel, HUserName) VALUES (N'4730', 0, 1, N'admin')
GO
INSERT INTO Xt_CheckFlow (HModName, HFlowID, HLevel, HUserName) VALUES (N'4730', 0, 2, N'张三')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Pro_DesignBlueRequestBill_Edit')
GO
