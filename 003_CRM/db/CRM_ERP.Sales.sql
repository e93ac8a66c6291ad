-- ERP database: the sales documents (A3 sales orders and delivery notes, their
-- review sheets and extensions, quotations, sample and product requirements).

-- 销售订单 of the A3 system: customer, department, salesman, currency, material and unit by number.
CREATE TABLE A3_SeOrderBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY, HBillNo NVARCHAR(50) NOT NULL UNIQUE, HDate DATETIME, HYear INT, HPeriod INT, HRemark NVARCHAR(500),
    HBillStatus INT DEFAULT 0, HMaker NVARCHAR(50), HMakeDate DATETIME, HChecker NVARCHAR(50), HCheckDate DATETIME, HCloseMan NVARCHAR(50),
    HCloseDate DATETIME, HDeleteMan NVARCHAR(50), HDeleteDate DATETIME, HUpDater NVARCHAR(50), HUpDateDate DATETIME,
    HCusID nvarchar(50) NOT NULL DEFAULT '', HDeptID nvarchar(50) NOT NULL DEFAULT '', HEmpID nvarchar(50) NOT NULL DEFAULT '',
    HCurID nvarchar(50) NOT NULL DEFAULT '', HExRate float NOT NULL DEFAULT 1, HAddress nvarchar(200) NOT NULL DEFAULT '', HInnerBillNo nvarchar(50) NOT NULL DEFAULT '',
    HManager nvarchar(50) NOT NULL DEFAULT '', HManagerNote nvarchar(255) NOT NULL DEFAULT '', HFstManager nvarchar(50) NOT NULL DEFAULT '', HFstManagerNote nvarchar(255) NOT NULL DEFAULT '',
    HProdMan nvarchar(50) NOT NULL DEFAULT '', HProdManNote nvarchar(255) NOT NULL DEFAULT '', HProdManSign nvarchar(50) NOT NULL DEFAULT '', HRequesterSign nvarchar(50) NOT NULL DEFAULT '',
    HLstRequester nvarchar(50) NOT NULL DEFAULT '', HLstRequesterNote nvarchar(255) NOT NULL DEFAULT '', HLstManager nvarchar(50) NOT NULL DEFAULT '', HLstManagerNote nvarchar(255) NOT NULL DEFAULT '')
GO
CREATE TABLE A3_SeOrderBillSub (
    HInterID BIGINT NOT NULL, HEntryID INT NOT NULL, HMaterID nvarchar(50) NOT NULL DEFAULT '', HUnitID nvarchar(50) NOT NULL DEFAULT '',
    HQty float NOT NULL DEFAULT 0, HPrice float NOT NULL DEFAULT 0, HMoney float NOT NULL DEFAULT 0, HTaxRate float NOT NULL DEFAULT 0, HTaxMoney float NOT NULL DEFAULT 0,
    HColor nvarchar(50) NOT NULL DEFAULT '', HLastCL nvarchar(50) NOT NULL DEFAULT '', HGuiGe nvarchar(50) NOT NULL DEFAULT '',
    HPieceQty float NOT NULL DEFAULT 0, HSumMQty float NOT NULL DEFAULT 0, HUnitWeight float NOT NULL DEFAULT 0, HRemark nvarchar(255) NOT NULL DEFAULT '')
GO
-- 发货单 of the A3 system.
CREATE TABLE A3_SellOutBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY, HBillNo NVARCHAR(50) NOT NULL UNIQUE, HDate DATETIME, HYear INT, HPeriod INT, HRemark NVARCHAR(500),
    HBillStatus INT DEFAULT 0, HMaker NVARCHAR(50), HMakeDate DATETIME, HChecker NVARCHAR(50), HCheckDate DATETIME, HCloseMan NVARCHAR(50),
    HCloseDate DATETIME, HDeleteMan NVARCHAR(50), HDeleteDate DATETIME, HUpDater NVARCHAR(50), HUpDateDate DATETIME,
    HSupID nvarchar(50) NOT NULL DEFAULT '', HDeptID nvarchar(50) NOT NULL DEFAULT '', HEmpID nvarchar(50) NOT NULL DEFAULT '', HInnerBillNo nvarchar(50) NOT NULL DEFAULT '')
GO
CREATE TABLE A3_SellOutBillSub (
    HInterID BIGINT NOT NULL, HEntryID INT NOT NULL, HMaterID nvarchar(50) NOT NULL DEFAULT '', HUnitID nvarchar(50) NOT NULL DEFAULT '', HWHID nvarchar(50) NOT NULL DEFAULT '',
    HQty float NOT NULL DEFAULT 0, HQtyMust float NOT NULL DEFAULT 0, HPrice float NOT NULL DEFAULT 0, HMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NOT NULL DEFAULT '')
GO

-- Review sheets: one per reviewed bill number; HStatus is the step waiting for a signature (99 = final).
CREATE TABLE A3_SellOutBill_CheckExtend (
    HItemID BIGINT NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL UNIQUE, HCusNumber nvarchar(50) NOT NULL DEFAULT '',
    HReceiveStatus nvarchar(50) NOT NULL DEFAULT '', HReceiveType nvarchar(50) NOT NULL DEFAULT '', HReceiveMoney float NOT NULL DEFAULT 0,
    HRequester nvarchar(50) NOT NULL DEFAULT '', HRequesterDate nvarchar(30) NOT NULL DEFAULT '', HRequesterNote nvarchar(255) NOT NULL DEFAULT '',
    HAccManager nvarchar(50) NOT NULL DEFAULT '', HAccManagerDate nvarchar(30) NOT NULL DEFAULT '', HAccManagerNote nvarchar(255) NOT NULL DEFAULT '',
    HLstManager nvarchar(50) NOT NULL DEFAULT '', HLstManagerDate nvarchar(30) NOT NULL DEFAULT '', HLstManagerNote nvarchar(255) NOT NULL DEFAULT '',
    HStatus int NOT NULL DEFAULT 2, HBacker nvarchar(50) NOT NULL DEFAULT '', HBackDate datetime, HBillStatus int NOT NULL DEFAULT 1,
    HMaker nvarchar(50) NOT NULL DEFAULT '', HMakeDate datetime, HChecker nvarchar(50) NOT NULL DEFAULT '', HCheckDate datetime,
    HDeleteMan nvarchar(50) NOT NULL DEFAULT '', HDeleteDate datetime, HUpDater nvarchar(50) NOT NULL DEFAULT '', HUpDateDate datetime)
GO
-- A sales order's review sheet is the same sheet (Xt_CheckExtend), kept under the order's number.
CREATE VIEW A3_SeOrderBill_CheckExtend AS SELECT * FROM A3_SellOutBill_CheckExtend
GO
CREATE TABLE Xs_SeSampleBill_Extend (
    HItemID BIGINT NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL UNIQUE, HCusNumber nvarchar(50) NOT NULL DEFAULT '', HSelType nvarchar(50) NOT NULL DEFAULT '',
    HReceiveStatus nvarchar(50) NOT NULL DEFAULT '', HReceiveMoney float NOT NULL DEFAULT 0,
    HRequester nvarchar(50) NOT NULL DEFAULT '', HRequesterDate nvarchar(30) NOT NULL DEFAULT '', HRequesterNote nvarchar(255) NOT NULL DEFAULT '',
    HManager nvarchar(50) NOT NULL DEFAULT '', HManagerDate nvarchar(30) NOT NULL DEFAULT '', HManagerNote nvarchar(255) NOT NULL DEFAULT '',
    HAccManager nvarchar(50) NOT NULL DEFAULT '', HAccManagerDate nvarchar(30) NOT NULL DEFAULT '', HAccManagerNote nvarchar(255) NOT NULL DEFAULT '',
    HLstManager nvarchar(50) NOT NULL DEFAULT '', HLstManagerDate nvarchar(30) NOT NULL DEFAULT '', HLstManagerNote nvarchar(255) NOT NULL DEFAULT '',
    HProdMan nvarchar(50) NOT NULL DEFAULT '', HProdManDate nvarchar(30) NOT NULL DEFAULT '', HProdManNote nvarchar(255) NOT NULL DEFAULT '',
    HStatus int NOT NULL DEFAULT 2, HBacker nvarchar(50) NOT NULL DEFAULT '', HBackDate datetime, HBillStatus int NOT NULL DEFAULT 1,
    HMaker nvarchar(50) NOT NULL DEFAULT '', HMakeDate datetime, HChecker nvarchar(50) NOT NULL DEFAULT '', HCheckDate datetime,
    HDeleteMan nvarchar(50) NOT NULL DEFAULT '', HDeleteDate datetime, HUpDater nvarchar(50) NOT NULL DEFAULT '', HUpDateDate datetime)
GO

-- Link of an A3 sales order to a quotation number, and the receipt confirmation of an A3 delivery note.
CREATE TABLE A3_SeOrderBill_Extend (HBillNo_A3 nvarchar(50) PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HGJMaker nvarchar(50) NOT NULL DEFAULT '', HGJDate datetime)
GO
CREATE TABLE A3_ReceiveBill_Extend (HBillNo_A3 nvarchar(50) PRIMARY KEY, HQRMaker nvarchar(50) NOT NULL DEFAULT '', HQRDate datetime)
GO

-- 生产领料单 header (DAL.ClsKf_MateOutBill).
CREATE TABLE Kf_MateOutBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY, HBillNo NVARCHAR(50) NOT NULL UNIQUE, HDate DATETIME, HYear INT, HPeriod INT, HRemark NVARCHAR(500),
    HBillStatus INT DEFAULT 0, HMaker NVARCHAR(50), HMakeDate DATETIME, HChecker NVARCHAR(50), HCheckDate DATETIME, HCloseMan NVARCHAR(50),
    HCloseDate DATETIME, HDeleteMan NVARCHAR(50), HDeleteDate DATETIME, HUpDater NVARCHAR(50), HUpDateDate DATETIME)
GO

-- 销售报价单, 样品需求单, 产品需求单.
CREATE TABLE Xs_SeQuotationBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY, HBillNo NVARCHAR(50) NOT NULL UNIQUE, HDate DATETIME, HYear INT, HPeriod INT, HRemark NVARCHAR(500),
    HBillStatus INT DEFAULT 0, HMaker NVARCHAR(50), HMakeDate DATETIME, HChecker NVARCHAR(50), HCheckDate DATETIME, HCloseMan NVARCHAR(50),
    HCloseDate DATETIME, HDeleteMan NVARCHAR(50), HDeleteDate DATETIME, HUpDater NVARCHAR(50), HUpDateDate DATETIME,
    HCusID BIGINT NOT NULL DEFAULT 0, HCusNumber nvarchar(50) NOT NULL DEFAULT '', HLinkManID BIGINT NOT NULL DEFAULT 0,
    HCurID BIGINT NOT NULL DEFAULT 0, HCurNumber nvarchar(50) NOT NULL DEFAULT '', HExRate float NOT NULL DEFAULT 0,
    HEmpID BIGINT NOT NULL DEFAULT 0, HEmpNumber nvarchar(50) NOT NULL DEFAULT '', HMangerID BIGINT NOT NULL DEFAULT 0, HMangerNumber nvarchar(50) NOT NULL DEFAULT '',
    HDeptID BIGINT NOT NULL DEFAULT 0, HDeptNumber nvarchar(50) NOT NULL DEFAULT '', HSellSID BIGINT NOT NULL DEFAULT 0, HSellSNumber nvarchar(50) NOT NULL DEFAULT '',
    HExplanation nvarchar(255) NOT NULL DEFAULT '', HInnerBillNo nvarchar(50) NOT NULL DEFAULT '', HInnerBillNo2 nvarchar(50) NOT NULL DEFAULT '',
    HContractName nvarchar(100) NOT NULL DEFAULT '', HQuotationDate datetime, HCondition nvarchar(255) NOT NULL DEFAULT '', HQuotationStatus nvarchar(50) NOT NULL DEFAULT '',
    HCarriage float NOT NULL DEFAULT 0, HCommision float NOT NULL DEFAULT 0, HSellBonus float NOT NULL DEFAULT 0, HOtherMoney float NOT NULL DEFAULT 0,
    HExportRemark1 nvarchar(255) NOT NULL DEFAULT '', HExportRemark2 nvarchar(255) NOT NULL DEFAULT '',
    HPackMoney float NOT NULL DEFAULT 0, HCarryBillMoney float NOT NULL DEFAULT 0, HTrailerMoney float NOT NULL DEFAULT 0, HFileMoney float NOT NULL DEFAULT 0,
    HORC float NOT NULL DEFAULT 0, HSurrogateMoney float NOT NULL DEFAULT 0, HApplyMoney float NOT NULL DEFAULT 0, HBuildMoney float NOT NULL DEFAULT 0,
    HProduceAreaCard float NOT NULL DEFAULT 0, HExportOtherMoney float NOT NULL DEFAULT 0, HSumMoney float NOT NULL DEFAULT 0,
    HArkModel nvarchar(50) NOT NULL DEFAULT '', HArkQty float NOT NULL DEFAULT 0)
GO
CREATE TABLE Xs_SeQuotationBillSub (
    HInterID BIGINT NOT NULL, HEntryID INT NOT NULL, HMaterID BIGINT NOT NULL DEFAULT 0, HMaterNumber nvarchar(50) NOT NULL DEFAULT '',
    HUnitID BIGINT NOT NULL DEFAULT 0, HUnitNumber nvarchar(50) NOT NULL DEFAULT '', HType nvarchar(20) NOT NULL DEFAULT '',
    HDisposeRate float NOT NULL DEFAULT 0, HQty float NOT NULL DEFAULT 0, HPrice float NOT NULL DEFAULT 0, HRelPrice float NOT NULL DEFAULT 0,
    HRate float NOT NULL DEFAULT 0, HAllMoney float NOT NULL DEFAULT 0, HMoney float NOT NULL DEFAULT 0, HDate datetime, HRemark nvarchar(255) NOT NULL DEFAULT '',
    HSourceInterID nvarchar(50) NOT NULL DEFAULT '', HSourceEntryID nvarchar(50) NOT NULL DEFAULT '', HSourceBillNo nvarchar(50) NOT NULL DEFAULT '',
    HSourceBillType nvarchar(20) NOT NULL DEFAULT '', HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0)
GO
CREATE TABLE Xs_SeSampleBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY, HBillNo NVARCHAR(50) NOT NULL UNIQUE, HDate DATETIME, HYear INT, HPeriod INT, HRemark NVARCHAR(500),
    HBillStatus INT DEFAULT 0, HMaker NVARCHAR(50), HMakeDate DATETIME, HChecker NVARCHAR(50), HCheckDate DATETIME, HCloseMan NVARCHAR(50),
    HCloseDate DATETIME, HDeleteMan NVARCHAR(50), HDeleteDate DATETIME, HUpDater NVARCHAR(50), HUpDateDate DATETIME,
    HDeptID BIGINT NOT NULL DEFAULT 0, HDeptNumber nvarchar(50) NOT NULL DEFAULT '', HReceDept BIGINT NOT NULL DEFAULT 0, HReceDeptNumber nvarchar(50) NOT NULL DEFAULT '',
    HRequstDate datetime, HConsignDate datetime, HCusID BIGINT NOT NULL DEFAULT 0, HCusNumber nvarchar(50) NOT NULL DEFAULT '',
    HLinkManID BIGINT NOT NULL DEFAULT 0, HLinkPhone nvarchar(50) NOT NULL DEFAULT '', HAddress nvarchar(200) NOT NULL DEFAULT '',
    HEmpID BIGINT NOT NULL DEFAULT 0, HEmpNumber nvarchar(50) NOT NULL DEFAULT '', HCarryWay nvarchar(50) NOT NULL DEFAULT '', HLogo bit NOT NULL DEFAULT 0,
    HPackNeed nvarchar(255) NOT NULL DEFAULT '')
GO
CREATE TABLE Xs_SeSampleBillSub (
    HInterID BIGINT NOT NULL, HEntryID INT NOT NULL, HMaterID BIGINT NOT NULL DEFAULT 0, HMaterNumber nvarchar(50) NOT NULL DEFAULT '',
    HUnitID BIGINT NOT NULL DEFAULT 0, HUnitNumber nvarchar(50) NOT NULL DEFAULT '', HSecUnitID BIGINT NOT NULL DEFAULT 0, HSecUnitNumber nvarchar(50) NOT NULL DEFAULT '',
    HColor nvarchar(50) NOT NULL DEFAULT '', HDispose nvarchar(50) NOT NULL DEFAULT '', HQty float NOT NULL DEFAULT 0, HSecUnitRate float NOT NULL DEFAULT 0,
    HSecQty float NOT NULL DEFAULT 0, HOtherQty float NOT NULL DEFAULT 0, HRemark nvarchar(255) NOT NULL DEFAULT '',
    HSourceInterID BIGINT NOT NULL DEFAULT 0, HSourceEntryID BIGINT NOT NULL DEFAULT 0, HSourceBillNo nvarchar(50) NOT NULL DEFAULT '',
    HSourceBillType nvarchar(20) NOT NULL DEFAULT '', HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0)
GO
CREATE TABLE Xs_SeProdPlanBillMain (
    HInterID BIGINT NOT NULL PRIMARY KEY, HBillNo NVARCHAR(50) NOT NULL UNIQUE, HDate DATETIME, HYear INT, HPeriod INT, HRemark NVARCHAR(500),
    HBillStatus INT DEFAULT 0, HMaker NVARCHAR(50), HMakeDate DATETIME, HChecker NVARCHAR(50), HCheckDate DATETIME, HCloseMan NVARCHAR(50),
    HCloseDate DATETIME, HDeleteMan NVARCHAR(50), HDeleteDate DATETIME, HUpDater NVARCHAR(50), HUpDateDate DATETIME,
    HDeptID BIGINT NOT NULL DEFAULT 0, HDeptNumber nvarchar(50) NOT NULL DEFAULT '', HReceDept BIGINT NOT NULL DEFAULT 0, HReceDeptNumber nvarchar(50) NOT NULL DEFAULT '',
    HRequstDate datetime, HConsignDate datetime, HCusID BIGINT NOT NULL DEFAULT 0, HCusNumber nvarchar(50) NOT NULL DEFAULT '',
    HLinkManID BIGINT NOT NULL DEFAULT 0, HLinkPhone nvarchar(50) NOT NULL DEFAULT '', HAddress nvarchar(200) NOT NULL DEFAULT '',
    HEmpID BIGINT NOT NULL DEFAULT 0, HEmpNumber nvarchar(50) NOT NULL DEFAULT '', HCarryWay nvarchar(50) NOT NULL DEFAULT '', HLogo bit NOT NULL DEFAULT 0,
    HArtNeed nvarchar(255) NOT NULL DEFAULT '', HSettingNeed nvarchar(255) NOT NULL DEFAULT '', HPackNeed nvarchar(255) NOT NULL DEFAULT '',
    HInnerBillNo nvarchar(50) NOT NULL DEFAULT '', HInnerBillNo2 nvarchar(50) NOT NULL DEFAULT '', HExplanation nvarchar(255) NOT NULL DEFAULT '')
GO
CREATE TABLE Xs_SeProdPlanBillSub (
    HInterID BIGINT NOT NULL, HEntryID INT NOT NULL, HMaterID BIGINT NOT NULL DEFAULT 0, HMaterNumber nvarchar(50) NOT NULL DEFAULT '',
    HUnitID BIGINT NOT NULL DEFAULT 0, HUnitNumber nvarchar(50) NOT NULL DEFAULT '', HSecUnitID BIGINT NOT NULL DEFAULT 0, HSecUnitNumber nvarchar(50) NOT NULL DEFAULT '',
    HColor nvarchar(50) NOT NULL DEFAULT '', HDispose nvarchar(50) NOT NULL DEFAULT '', HType nvarchar(20) NOT NULL DEFAULT '',
    HQty float NOT NULL DEFAULT 0, HSecUnitRate float NOT NULL DEFAULT 0, HSecQty float NOT NULL DEFAULT 0, HOtherQty float NOT NULL DEFAULT 0,
    HRemark nvarchar(255) NOT NULL DEFAULT '', HSourceInterID BIGINT NOT NULL DEFAULT 0, HSourceEntryID BIGINT NOT NULL DEFAULT 0,
    HSourceBillNo nvarchar(50) NOT NULL DEFAULT '', HSourceBillType nvarchar(20) NOT NULL DEFAULT '', HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0)
GO

-- Readers of the A3 bills: the header with the signatures of its review sheet.
CREATE VIEW h_v_A3_SellOutBillMain AS
SELECT m.*, isnull(c.HItemID, 0) AS HCheckerID, isnull(c.HAccManager, '') AS HAccManager, isnull(c.HAccManagerNote, '') AS HAccManagerNote,
    isnull(c.HLstManager, '') AS HLstManager, isnull(c.HLstManagerNote, '') AS HLstManagerNote
FROM A3_SellOutBillMain m LEFT JOIN A3_SellOutBill_CheckExtend c ON c.HBillNo = m.HBillNo
GO

-- Lists. An A3 bill is keyed by its number (hmainid), its lines by HEntryID (hsubid).
CREATE VIEW h_v_Xs_SeOrderBillList_A3 AS
SELECT m.HBillNo AS hmainid, CAST(s.HEntryID AS nvarchar(20)) AS hsubid, m.HBillNo AS [单据号], m.HDate AS [日期], m.HInnerBillNo AS [内部编号],
    isnull(c.HItemID, 0) AS hcusid, m.HCusID AS [客户代码], isnull(c.HName, '') AS [客户], m.HAddress AS [交货地址],
    isnull(d.HItemID, 0) AS HDeptID, m.HDeptID AS [部门代码], isnull(d.HName, '') AS [部门],
    isnull(e.HItemID, 0) AS HEmpID, m.HEmpID AS [业务员代码], isnull(e.HName, '') AS [业务员],
    isnull(r.HItemID, 0) AS hcurid, m.HCurID AS [币别代码], isnull(r.HName, '') AS [币别], m.HExRate AS [汇率],
    isnull(t.HItemID, 0) AS hmaterid, s.HMaterID AS [物料代码], isnull(t.HName, '') AS [物料名称], isnull(t.HModel, '') AS [规格型号],
    isnull(u.HItemID, 0) AS HUnitID, s.HUnitID AS [计量单位代码], isnull(u.HName, '') AS [计量单位],
    s.HLastCL AS [后处理方式], s.HColor AS [颜色], s.HGuiGe AS [长度规格], s.HPieceQty AS [根数], s.HQty AS [辅助数量], s.HUnitWeight AS [米重],
    s.HPrice AS [单价], s.HQty AS [数量], s.HSumMQty AS [总数], s.HMoney AS [金额]
FROM A3_SeOrderBillMain m JOIN A3_SeOrderBillSub s ON s.HInterID = m.HInterID
    LEFT JOIN A3_Customer c ON c.HNumber = m.HCusID LEFT JOIN A3_Department d ON d.HNumber = m.HDeptID
    LEFT JOIN A3_Employee e ON e.HNumber = m.HEmpID LEFT JOIN A3_Currency r ON r.HNumber = m.HCurID
    LEFT JOIN A3_Material t ON t.HNumber = s.HMaterID LEFT JOIN A3_Unit u ON u.HNumber = s.HUnitID
GO
CREATE VIEW h_v_Kf_SellOutBillTitleList_A3 AS
SELECT m.HBillNo AS hmainid, CAST(s.HEntryID AS nvarchar(20)) AS hsubid, m.HBillNo AS [单据号], m.HDate AS [日期], m.HInnerBillNo AS [内部编号],
    m.HSupID AS [客户代码], isnull(c.HName, '') AS [客户], isnull(t.HName, '') AS [物料名称], s.HQty AS [数量], s.HPrice AS [单价], s.HMoney AS [金额],
    isnull(x.HItemID, 0) AS HCheckerID, isnull(x.HChecker, '') AS [审核人], isnull(x.HBacker, '') AS [退回人]
FROM A3_SellOutBillMain m JOIN A3_SellOutBillSub s ON s.HInterID = m.HInterID
    LEFT JOIN A3_Customer c ON c.HNumber = m.HSupID LEFT JOIN A3_Material t ON t.HNumber = s.HMaterID
    LEFT JOIN A3_SellOutBill_CheckExtend x ON x.HBillNo = m.HBillNo
GO
CREATE VIEW h_v_Kf_SellOutBillList_A3 AS
SELECT m.HBillNo AS hmainid, CAST(s.HEntryID AS nvarchar(20)) AS hsubid, m.HBillNo AS [单据号], m.HDate AS [日期],
    m.HSupID AS [客户代码], isnull(c.HName, '') AS [客户], isnull(t.HName, '') AS [物料名称], s.HQty AS [数量], s.HMoney AS [金额],
    isnull(q.HQRMaker, '') AS [确认人], q.HQRDate AS [确认日期]
FROM A3_SellOutBillMain m JOIN A3_SellOutBillSub s ON s.HInterID = m.HInterID
    LEFT JOIN A3_Customer c ON c.HNumber = m.HSupID LEFT JOIN A3_Material t ON t.HNumber = s.HMaterID
    LEFT JOIN A3_ReceiveBill_Extend q ON q.HBillNo_A3 = m.HBillNo
GO
CREATE VIEW h_v_Xs_SeQuotationBillTitleList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillNo AS [单据号], m.HDate AS [日期], m.HCusNumber AS [客户代码], isnull(c.HName, '') AS [客户名称],
    m.HQuotationStatus AS [报价状态], s.HMaterID, s.HMaterNumber AS [物料代码], isnull(t.HName, '') AS [物料名称], s.HType AS [类型],
    s.HQty AS [数量], s.HPrice AS [单价], s.HMoney AS [金额], s.HSourceBillNo AS [源单单号], m.HChecker AS [审核人], m.HCloseMan AS [关闭人]
FROM Xs_SeQuotationBillMain m JOIN Xs_SeQuotationBillSub s ON s.HInterID = m.HInterID
    LEFT JOIN A3_Customer c ON c.HNumber = m.HCusNumber LEFT JOIN A3_Material t ON t.HNumber = s.HMaterNumber
GO
CREATE VIEW h_v_Xs_SeProdPlanBillTitleList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, m.HBillNo AS [单据号], m.HDate AS [日期], isnull(c.HNumber, '') AS [客户代码], isnull(c.HName, '') AS [客户名称],
    s.HMaterID, s.HMaterNumber AS [物料代码], isnull(t.HName, '') AS [物料名称], s.HType AS [类型], s.HQty AS [长度规格], s.HSecQty AS [数量], s.HOtherQty AS [总数],
    s.HSourceBillNo AS [源单单号], isnull(x.HItemID, 0) AS HCheckerID, m.HChecker AS [审核人],
    CASE WHEN x.HItemID IS NULL THEN '' WHEN x.HStatus = 99 THEN N'已终审' WHEN x.HStatus = 2 THEN N'业务经理' WHEN x.HStatus = 3 THEN N'财务'
        WHEN x.HStatus = 4 THEN N'总经理' ELSE N'生管' END AS [待审核],
    isnull(x.HBacker, '') AS [退回人]
FROM Xs_SeProdPlanBillMain m JOIN Xs_SeProdPlanBillSub s ON s.HInterID = m.HInterID
    LEFT JOIN A3_Customer c ON c.HItemID = m.HCusID LEFT JOIN A3_Material t ON t.HNumber = s.HMaterNumber
    LEFT JOIN Xs_SeSampleBill_Extend x ON x.HBillNo = m.HBillNo
GO
CREATE VIEW h_v_A3_SeOrderBillMain AS
SELECT m.*, isnull(c.HItemID, 0) AS HCheckerID
FROM A3_SeOrderBillMain m LEFT JOIN A3_SeOrderBill_CheckExtend c ON c.HBillNo = m.HBillNo
GO
CREATE VIEW h_v_Xs_SeOrderBillTitleList_A3 AS
SELECT m.HBillNo AS hmainid, CAST(s.HEntryID AS nvarchar(20)) AS hsubid, m.HBillNo AS [单据号], m.HDate AS [日期], m.HInnerBillNo AS [内部编号],
    m.HCusID AS [客户代码], isnull(c.HName, '') AS [客户], isnull(t.HName, '') AS [物料名称], s.HColor AS [颜色], s.HQty AS [数量], s.HPrice AS [单价], s.HMoney AS [金额],
    isnull(g.HBillNo, '') AS [报价单号], isnull(x.HItemID, 0) AS HCheckerID, isnull(x.HChecker, '') AS [审核人], isnull(x.HBacker, '') AS [退回人]
FROM A3_SeOrderBillMain m JOIN A3_SeOrderBillSub s ON s.HInterID = m.HInterID
    LEFT JOIN A3_Customer c ON c.HNumber = m.HCusID LEFT JOIN A3_Material t ON t.HNumber = s.HMaterID
    LEFT JOIN A3_SeOrderBill_Extend g ON g.HBillNo_A3 = m.HBillNo LEFT JOIN A3_SeOrderBill_CheckExtend x ON x.HBillNo = m.HBillNo
GO

-- Numbering (the review sheets share 4510: CreateBillID gives their HItemID).
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'1410', N'销售报价单', N'XSBJ', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'1411', N'样品需求单', N'YPXQ', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'1412', N'产品需求单', N'CPXQ', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4510', N'评审会签表', N'PSHQ', 6, 0, 0)
GO

-- Rights the sales forms check, for admin.
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'A3_SeOrderBill_Cus')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'A3_SellOutBill_CheckExtend_Check')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'A3_SellOutBill_CheckExtend_Edit')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'A3_SellOutBill_CheckExtend_Close')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'A3_SellOutBill_CheckExtend_Delete')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Xs_SeProdPlanBill_Cus')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Xs_SeProdPlanBill_Edit')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Xs_SeProdPlanBill_Check')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Xs_SeQuotationBill_Edit')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Xs_SeQuotationBill_Check')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Xs_SeSampleBill_Extend_Check')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Xs_SeSampleBill_Extend_Edit')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Xs_SeSampleBill_Extend_Close')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES (N'admin', N'Xs_SeSampleBill_Extend_Delete')
GO

-- Check flows: receipts (AYS01), A3 sales orders (ASE01), A3 delivery notes (ASE02); admin signs first, 张三 second.
INSERT INTO Xt_CheckFlow (HModName, HFlowID, HLevel, HUserName) VALUES (N'AYS01', 0, 1, N'admin')
GO
INSERT INTO Xt_CheckFlow (HModName, HFlowID, HLevel, HUserName) VALUES (N'AYS01', 0, 2, N'张三')
GO
INSERT INTO Xt_CheckFlow (HModName, HFlowID, HLevel, HUserName) VALUES (N'ASE01', 0, 1, N'admin')
GO
INSERT INTO Xt_CheckFlow (HModName, HFlowID, HLevel, HUserName) VALUES (N'ASE01', 0, 2, N'张三')
GO
INSERT INTO Xt_CheckFlow (HModName, HFlowID, HLevel, HUserName) VALUES (N'ASE02', 0, 1, N'admin')
GO
INSERT INTO Xt_CheckFlow (HModName, HFlowID, HLevel, HUserName) VALUES (N'ASE02', 0, 2, N'张三')
GO
