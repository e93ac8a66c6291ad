-- Complaint and service bills: tables, list views, split procedure.

CREATE TABLE Crm_CusServiceBillMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HConText nvarchar(255) NULL, HCusFeedback nvarchar(255) NULL, HCusNumber nvarchar(255) NULL, HManagerNumber nvarchar(255) NULL,
    HServiceContent nvarchar(255) NULL, HServiceStatus nvarchar(255) NULL, HServiceType nvarchar(255) NULL, HServiceWay nvarchar(255) NULL,
    HCusID bigint NOT NULL DEFAULT 0, HLinkManID bigint NOT NULL DEFAULT 0, HManager bigint NOT NULL DEFAULT 0, HUseTime float NOT NULL DEFAULT 0,
    HBeginDate datetime NULL, HEndDate datetime NULL
)
GO
CREATE TABLE Crm_CusAppealBillMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HAppealType nvarchar(255) NULL, HBackCheck nvarchar(255) NULL, HConText nvarchar(255) NULL, HCusFeedback nvarchar(255) NULL,
    HCusNumber nvarchar(255) NULL, HLev nvarchar(255) NULL, HManagerNumber nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HWorkedProc nvarchar(255) NULL, HWorkedResult nvarchar(255) NULL, HCusID bigint NOT NULL DEFAULT 0, HLinkManID bigint NOT NULL DEFAULT 0,
    HManager bigint NOT NULL DEFAULT 0, HUseTime float NOT NULL DEFAULT 0, HAppealTime datetime NULL, HQCResultDate datetime NULL
)
GO
CREATE TABLE Crm_CusAppealBillSub (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HMaterID bigint NOT NULL DEFAULT 0, HUnitID bigint NOT NULL DEFAULT 0, HQty float NOT NULL DEFAULT 0, HPrice float NOT NULL DEFAULT 0,
    HMoney float NOT NULL DEFAULT 0, HBatchNo nvarchar(255) NULL, HBackReason nvarchar(255) NULL, HSourceInterID bigint NOT NULL DEFAULT 0,
    HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_CusAppealDisposeBillMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HBackReason nvarchar(255) NULL, HBackType nvarchar(255) NULL, HBatchNo nvarchar(255) NULL, HLev nvarchar(255) NULL,
    HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL, HWorkedProc nvarchar(255) NULL, HWorkedResult nvarchar(255) NULL,
    HCusID bigint NOT NULL DEFAULT 0, HMangerID bigint NOT NULL DEFAULT 0, HMaterID bigint NOT NULL DEFAULT 0,
    HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceInterID bigint NOT NULL DEFAULT 0, HUnitID bigint NOT NULL DEFAULT 0,
    HMoney float NOT NULL DEFAULT 0, HPrice float NOT NULL DEFAULT 0, HQty float NOT NULL DEFAULT 0, HUseTime float NOT NULL DEFAULT 0,
    HQCResultDate datetime NULL, HCheckFlowID bigint NOT NULL DEFAULT 0
)
GO
CREATE TABLE Crm_CusAppealDisposeBillSub (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HBadReasonID bigint NOT NULL DEFAULT 0, HDeptID bigint NOT NULL DEFAULT 0, HGroupID bigint NOT NULL DEFAULT 0,
    HQCResultID bigint NOT NULL DEFAULT 0, HQCResultID2 bigint NOT NULL DEFAULT 0, HDisposeWayID bigint NOT NULL DEFAULT 0,
    HQty float NOT NULL DEFAULT 0, HCanRepair bit NOT NULL DEFAULT 0, HReasonNote nvarchar(255) NULL, HSourceInterID bigint NOT NULL DEFAULT 0,
    HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_CusAppealDisposeBillEmp (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HNeedCheckSubMan nvarchar(255) NULL, HCheckSubMan nvarchar(255) NULL, HCheckSubDate datetime NULL, HCheckSubNote nvarchar(255) NULL,
    HBackSubMan nvarchar(255) NULL, HBackSubDate datetime NULL, HBackSubNote nvarchar(255) NULL, HCloseMan nvarchar(255) NULL,
    HEntryCloseDate datetime NULL, HCloseType bit NOT NULL DEFAULT 0, HSourceInterID bigint NOT NULL DEFAULT 0,
    HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_CusAppealResultBillMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HBatchNo nvarchar(255) NULL, HLev nvarchar(255) NULL, HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HWorkedProc nvarchar(255) NULL, HWorkedResult nvarchar(255) NULL, HArtEmpID bigint NOT NULL DEFAULT 0, HEmpID bigint NOT NULL DEFAULT 0,
    HManagerID bigint NOT NULL DEFAULT 0, HMaterID bigint NOT NULL DEFAULT 0, HSourceEntryID bigint NOT NULL DEFAULT 0,
    HSourceInterID bigint NOT NULL DEFAULT 0, HUnitID bigint NOT NULL DEFAULT 0, HMoney float NOT NULL DEFAULT 0, HPrice float NOT NULL DEFAULT 0,
    HQty float NOT NULL DEFAULT 0, HUseTime float NOT NULL DEFAULT 0
)
GO
CREATE TABLE Crm_CusAppealResultBillSub (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HBadReasonID bigint NOT NULL DEFAULT 0, HDeptID bigint NOT NULL DEFAULT 0, HGroupID bigint NOT NULL DEFAULT 0, HReasonNote nvarchar(255) NULL,
    HCloseMan nvarchar(255) NULL, HEntryCloseDate datetime NULL, HCloseType bit NOT NULL DEFAULT 0, HSourceInterID bigint NOT NULL DEFAULT 0,
    HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Crm_ComplainBackVisitBillMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HComplainEmp nvarchar(255) NULL, HComplainTopic nvarchar(255) NULL, HComplainType nvarchar(255) NULL, HCusFeedback nvarchar(255) NULL,
    HExplanation nvarchar(255) NULL, HGrade nvarchar(255) NULL, HInnerBillNo nvarchar(255) NULL, HVisitCheck nvarchar(255) NULL,
    HVisitCourse nvarchar(255) NULL, HVisitResult nvarchar(255) NULL, HCusID bigint NOT NULL DEFAULT 0, HDeptID bigint NOT NULL DEFAULT 0,
    HFirstLinkID bigint NOT NULL DEFAULT 0, HVisitEmpID bigint NOT NULL DEFAULT 0, HWorkCompID bigint NOT NULL DEFAULT 0,
    HUseTimes real NOT NULL DEFAULT 0, HTime datetime NULL
)
GO
CREATE TABLE Sec_ServiceBillMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HAddress nvarchar(255) NULL, HBarCode nvarchar(255) NULL, HCusAdvice nvarchar(255) NULL, HExhaust nvarchar(255) NULL,
    HExplanation nvarchar(255) NULL, HFax nvarchar(255) NULL, HFrequency nvarchar(255) NULL, HInnerBillNo nvarchar(255) NULL,
    HLinkPhone nvarchar(255) NULL, HName nvarchar(255) NULL, HServiceType nvarchar(255) NULL, HTemperature nvarchar(255) NULL,
    HCusID bigint NOT NULL DEFAULT 0, HDeptID bigint NOT NULL DEFAULT 0, HEmpID bigint NOT NULL DEFAULT 0,
    HEvaluateStatusID bigint NOT NULL DEFAULT 0, HMangerID bigint NOT NULL DEFAULT 0, HMaterID bigint NOT NULL DEFAULT 0,
    HRepairTypeID bigint NOT NULL DEFAULT 0, HSSID bigint NOT NULL DEFAULT 0, HSecTypeID bigint NOT NULL DEFAULT 0,
    HUnitID bigint NOT NULL DEFAULT 0, HWorkCompID bigint NOT NULL DEFAULT 0, HEveExpense float NOT NULL DEFAULT 0,
    HRebate float NOT NULL DEFAULT 0, HRelMoney float NOT NULL DEFAULT 0, HRunTimes float NOT NULL DEFAULT 0, HSecTimes float NOT NULL DEFAULT 0,
    HSumMoney float NOT NULL DEFAULT 0, HXCBY float NOT NULL DEFAULT 0, HDLZS bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE Sec_ServiceBillSub (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HMaterID bigint NOT NULL DEFAULT 0, HUnitID bigint NOT NULL DEFAULT 0, HWHID bigint NOT NULL DEFAULT 0, HQtyMust float NOT NULL DEFAULT 0,
    HQty float NOT NULL DEFAULT 0, HPrice float NOT NULL DEFAULT 0, HMoney float NOT NULL DEFAULT 0, HExpenseStatusID bigint NOT NULL DEFAULT 0,
    HBarCode nvarchar(255) NULL, HBatchNo nvarchar(255) NULL, HRelMoney float NOT NULL DEFAULT 0, HCloseManL nvarchar(255) NULL,
    HRelationQtyL float NOT NULL DEFAULT 0, HCloseTypeL bit NOT NULL DEFAULT 0, HQtyBack float NOT NULL DEFAULT 0,
    HBackMaterID bigint NOT NULL DEFAULT 0, HBackBatchNo nvarchar(255) NULL, HSourceInterID bigint NOT NULL DEFAULT 0,
    HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Sec_ServiceBillSub1 (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HMaintainID bigint NOT NULL DEFAULT 0, HCloseMan nvarchar(255) NULL, HEntryCloseDate datetime NULL, HCloseType bit NOT NULL DEFAULT 0,
    HSourceInterID bigint NOT NULL DEFAULT 0, HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL,
    HSourceBillType nvarchar(255) NULL, HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Sec_ServiceBillEmp (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HEmpID bigint NOT NULL DEFAULT 0, HManagerFlag nvarchar(255) NULL, HArea nvarchar(255) NULL, HCloseMan nvarchar(255) NULL,
    HEntryCloseDate datetime NULL, HCloseType bit NOT NULL DEFAULT 0, HSourceInterID bigint NOT NULL DEFAULT 0,
    HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Sec_ServiceSendWorkBillMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HAddress nvarchar(255) NULL, HBarCode nvarchar(255) NULL, HExplanation nvarchar(255) NULL, HFax nvarchar(255) NULL,
    HFileCardNo nvarchar(255) NULL, HInnerBillNo nvarchar(255) NULL, HLinkPhone nvarchar(255) NULL, HCusID bigint NOT NULL DEFAULT 0,
    HDeptID bigint NOT NULL DEFAULT 0, HEmpID bigint NOT NULL DEFAULT 0, HMangerID bigint NOT NULL DEFAULT 0, HMaterID bigint NOT NULL DEFAULT 0,
    HSecTypeID bigint NOT NULL DEFAULT 0, HUnitID bigint NOT NULL DEFAULT 0
)
GO
CREATE TABLE Sec_ServiceSendWorkBillSub (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HMaterID bigint NOT NULL DEFAULT 0, HUnitID bigint NOT NULL DEFAULT 0, HWHID bigint NOT NULL DEFAULT 0, HQtyMust float NOT NULL DEFAULT 0,
    HQty float NOT NULL DEFAULT 0, HPrice float NOT NULL DEFAULT 0, HMoney float NOT NULL DEFAULT 0, HStockQty bigint NOT NULL DEFAULT 0,
    HBatchNo nvarchar(255) NULL, HSourceInterID bigint NOT NULL DEFAULT 0, HSourceEntryID bigint NOT NULL DEFAULT 0,
    HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL, HRelationQty float NOT NULL DEFAULT 0,
    HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Sec_ServiceSendWorkBillEmp (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HEmpID bigint NOT NULL DEFAULT 0, HManagerFlag nvarchar(255) NULL, HArea nvarchar(255) NULL, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Sec_ServiceBalBillMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HArea nvarchar(255) NULL, HInnerBillNo nvarchar(255) NULL, HName nvarchar(255) NULL, HSumMoneyBig nvarchar(255) NULL,
    HCusID bigint NOT NULL DEFAULT 0, HDeptID bigint NOT NULL DEFAULT 0, HEmpID bigint NOT NULL DEFAULT 0, HMangerID bigint NOT NULL DEFAULT 0,
    HSSID bigint NOT NULL DEFAULT 0, HWorkCompID bigint NOT NULL DEFAULT 0, HRebate float NOT NULL DEFAULT 0, HRelMoney float NOT NULL DEFAULT 0,
    HSumMoney float NOT NULL DEFAULT 0
)
GO
CREATE TABLE Sec_ServiceBalBillSub (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HMaterID bigint NOT NULL DEFAULT 0, HUnitID bigint NOT NULL DEFAULT 0, HQtyMust float NOT NULL DEFAULT 0, HQty float NOT NULL DEFAULT 0,
    HPrice float NOT NULL DEFAULT 0, HMoney float NOT NULL DEFAULT 0, HBarCode nvarchar(255) NULL, HRebate float NOT NULL DEFAULT 0,
    HRelMoney float NOT NULL DEFAULT 0, HBatchNo nvarchar(255) NULL, HCloseMan nvarchar(255) NULL, HEntryCloseDate datetime NULL,
    HCloseType bit NOT NULL DEFAULT 0, HSourceInterID bigint NOT NULL DEFAULT 0, HSourceEntryID bigint NOT NULL DEFAULT 0,
    HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL, HRelationQty float NOT NULL DEFAULT 0,
    HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Sec_ServiceBillingMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HArea nvarchar(255) NULL, HInnerBillNo nvarchar(255) NULL, HInvoiceNo nvarchar(255) NULL, HName nvarchar(255) NULL,
    HSumMoneyBig nvarchar(255) NULL, HCusID bigint NOT NULL DEFAULT 0, HDeptID bigint NOT NULL DEFAULT 0, HEmpID bigint NOT NULL DEFAULT 0,
    HSSID bigint NOT NULL DEFAULT 0, HWorkCompID bigint NOT NULL DEFAULT 0, HRebate float NOT NULL DEFAULT 0, HRelMoney float NOT NULL DEFAULT 0,
    HSumMoney float NOT NULL DEFAULT 0
)
GO
CREATE TABLE Sec_ServiceBillingSub (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HMaterID bigint NOT NULL DEFAULT 0, HUnitID bigint NOT NULL DEFAULT 0, HQtyMust float NOT NULL DEFAULT 0, HQty float NOT NULL DEFAULT 0,
    HPrice float NOT NULL DEFAULT 0, HMoney float NOT NULL DEFAULT 0, HBarCode nvarchar(255) NULL, HRelMoney float NOT NULL DEFAULT 0,
    HBatchNo nvarchar(255) NULL, HCloseMan nvarchar(255) NULL, HEntryCloseDate datetime NULL, HCloseType bit NOT NULL DEFAULT 0,
    HSourceInterID bigint NOT NULL DEFAULT 0, HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL,
    HSourceBillType nvarchar(255) NULL, HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Sec_ProductRepairBillMain (
    HInterID bigint NOT NULL PRIMARY KEY, HBillNo nvarchar(50) NOT NULL DEFAULT '', HDate datetime NULL, HYear int NOT NULL DEFAULT 0, HPeriod int NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL, HBillStatus int NOT NULL DEFAULT 0,
    HMaker nvarchar(50) NULL, HMakeDate datetime NULL, HChecker nvarchar(50) NULL, HCheckDate datetime NULL, HCloseMan nvarchar(50) NULL, HCloseDate datetime NULL,
    HDeleteMan nvarchar(50) NULL, HDeleteDate datetime NULL, HUpDater nvarchar(50) NULL, HUpDateDate datetime NULL,
    HBarCode nvarchar(255) NULL, HBatchNo nvarchar(255) NULL, HExplanation nvarchar(255) NULL, HInnerBillNo nvarchar(255) NULL,
    HDeptID bigint NOT NULL DEFAULT 0, HEmpID bigint NOT NULL DEFAULT 0, HMangerID bigint NOT NULL DEFAULT 0, HMaterID bigint NOT NULL DEFAULT 0,
    HUnitID bigint NOT NULL DEFAULT 0, HRunTimes float NOT NULL DEFAULT 0, HSumMoney float NOT NULL DEFAULT 0
)
GO
CREATE TABLE Sec_ProductRepairBillSub (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HMaterID bigint NOT NULL DEFAULT 0, HUnitID bigint NOT NULL DEFAULT 0, HQty float NOT NULL DEFAULT 0, HPrice float NOT NULL DEFAULT 0,
    HMoney float NOT NULL DEFAULT 0, HBatchNo nvarchar(255) NULL, HSourceInterID bigint NOT NULL DEFAULT 0,
    HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Sec_ProductRepairBillSub1 (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HMaintainID bigint NOT NULL DEFAULT 0, HMaintainNote nvarchar(255) NULL, HResult nvarchar(255) NULL, HMoney float NOT NULL DEFAULT 0,
    HCloseMan nvarchar(255) NULL, HEntryCloseDate datetime NULL, HCloseType bit NOT NULL DEFAULT 0, HSourceInterID bigint NOT NULL DEFAULT 0,
    HSourceEntryID bigint NOT NULL DEFAULT 0, HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL,
    HRelationQty float NOT NULL DEFAULT 0, HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
CREATE TABLE Sec_ProductRepairBillEmp (
    HInterID bigint NOT NULL, HEntryID int NOT NULL,
    HEmpID bigint NOT NULL DEFAULT 0, HMoney float NOT NULL DEFAULT 0, HCloseMan nvarchar(255) NULL, HEntryCloseDate datetime NULL,
    HCloseType bit NOT NULL DEFAULT 0, HSourceInterID bigint NOT NULL DEFAULT 0, HSourceEntryID bigint NOT NULL DEFAULT 0,
    HSourceBillNo nvarchar(255) NULL, HSourceBillType nvarchar(255) NULL, HRelationQty float NOT NULL DEFAULT 0,
    HRelationMoney float NOT NULL DEFAULT 0, HRemark nvarchar(255) NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO

-- Numbering of the group's bills (bill type = the form's ModName).
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'3031', N'服务记录单', N'FWJL', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'3030', N'客户投诉记录', N'KSTS', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'3032', N'客户投诉处理单', N'TSCL', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'3033', N'客户投诉判定单', N'TSPD', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'4019', N'客户回访记录单', N'KHHF', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'3001', N'服务单', N'FWD', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'3003', N'服务派工单', N'FWPG', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'3002', N'服务结算单', N'FWJS', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'3006', N'服务开票', N'FWKP', 6, 0, 0)
GO
INSERT INTO Gy_BillCode (HBillType, HBillName, HPrefix, HLength, HCurNo, HCurID) VALUES (N'3026', N'产品维修清单', N'CPWX', 6, 0, 0)
GO

-- Rights the forms check before check, close, void and edit.
INSERT INTO Gy_UserRight (HUserName, HRightName) VALUES
    (N'admin', N'Crm_CusAppealDisposeBill_Edit'), (N'admin', N'Crm_CusAppealDisposeBill_Check'), (N'admin', N'Crm_CusAppealDisposeBill_Close'), (N'admin', N'Crm_CusAppealDisposeBill_Delete'),
    (N'admin', N'Crm_CusAppealResultBill_Edit'), (N'admin', N'Crm_CusAppealResultBill_Check'), (N'admin', N'Crm_CusAppealResultBill_Close'), (N'admin', N'Crm_CusAppealResultBill_Delete'),
    (N'admin', N'Sec_ServiceBill_Edit'), (N'admin', N'Sec_ServiceBill_Check'), (N'admin', N'Sec_ServiceBill_Close'), (N'admin', N'Sec_ServiceBill_Delete'),
    (N'admin', N'Sec_ServiceSendWorkBill_Edit'), (N'admin', N'Sec_ServiceSendWorkBill_Check'), (N'admin', N'Sec_ServiceSendWorkBill_Close'), (N'admin', N'Sec_ServiceSendWorkBill_Delete'),
    (N'admin', N'Sec_ServiceBalBill_Edit'), (N'admin', N'Sec_ServiceBalBill_Check'), (N'admin', N'Sec_ServiceBalBill_Close'), (N'admin', N'Sec_ServiceBalBill_Delete'),
    (N'admin', N'Sec_ServiceBilling_Edit'), (N'admin', N'Sec_ServiceBilling_Check'), (N'admin', N'Sec_ServiceBilling_Close'), (N'admin', N'Sec_ServiceBilling_Delete'),
    (N'admin', N'Sec_ProductRepairBill_Edit'), (N'admin', N'Sec_ProductRepairBill_Check'), (N'admin', N'Sec_ProductRepairBill_Close'), (N'admin', N'Sec_ProductRepairBill_Delete')
GO

-- Complaint lines offered to the handling bill (source type 3030); 关联数量/关联金额 = what handling bills took over.
CREATE VIEW h_v_Crm_CusAppealBillList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, '3030' AS HBillType, m.HBillNo AS 单据号, m.HDate AS 日期,
    m.HLev AS 紧急程度, m.HManager, isnull(e.HName, '') AS 负责人, m.HCusID, isnull(c.HName, '') AS 客户名称,
    s.HMaterID AS hmaterid, isnull(t.HNumber, '') AS 物料代码, isnull(t.HName, '') AS 物料名称, s.HUnitID, isnull(u.HName, '') AS 计量单位,
    s.HQty AS 数量, s.HPrice AS 单价, s.HMoney AS 金额, m.HUseTime AS 花费时间, m.HWorkedResult AS 处理结果, m.HWorkedProc AS 处理过程,
    m.HRemark AS 表头备注, s.HBatchNo AS 批次, s.HBackReason AS 退货原因, m.HQCResultDate AS 要求品质处理日期,
    isnull((SELECT sum(d.HQty) FROM Crm_CusAppealDisposeBillMain d WHERE d.HSourceInterID = m.HInterID AND d.HSourceEntryID = s.HEntryID), 0) AS 关联数量,
    isnull((SELECT sum(d.HMoney) FROM Crm_CusAppealDisposeBillMain d WHERE d.HSourceInterID = m.HInterID AND d.HSourceEntryID = s.HEntryID), 0) AS 关联金额,
    m.HChecker AS 审核人, m.HCloseMan AS 关闭人
FROM Crm_CusAppealBillMain m
JOIN Crm_CusAppealBillSub s ON s.HInterID = m.HInterID
LEFT JOIN IF_Employee e ON e.HItemID = m.HManager
LEFT JOIN IF_Customer c ON c.HItemID = m.HCusID
LEFT JOIN IF_Material t ON t.HItemID = s.HMaterID
LEFT JOIN IF_Unit u ON u.HItemID = s.HUnitID
GO

-- Handling bills, one row each (source type 3032 of the verdict bill, and the split dialog).
CREATE VIEW h_v_Crm_CusAppealDisposeBillList AS
SELECT m.HInterID AS hmainid, 0 AS hsubid, '3032' AS HBillType, m.HBillNo AS 单据号, m.HDate AS 日期,
    m.HMangerID, isnull(e.HName, '') AS 负责人, m.HCusID, isnull(c.HName, '') AS 客户名称,
    m.HMaterID, isnull(t.HNumber, '') AS 产品代码, isnull(t.HName, '') AS 产品名称, isnull(t.HModel, '') AS 规格型号,
    m.HUnitID, isnull(u.HName, '') AS 计量单位, m.HQty AS 数量, m.HPrice AS 单价, m.HMoney AS 金额, m.HUseTime AS 预计花费时间,
    m.HBatchNo AS 批次, m.HLev AS 紧急程度, m.HWorkedResult AS 处理结果, m.HWorkedProc AS 处理过程, m.HRemark AS 表头备注,
    m.HChecker AS 审核人, m.HCloseMan AS 关闭人
FROM Crm_CusAppealDisposeBillMain m
LEFT JOIN IF_Employee e ON e.HItemID = m.HMangerID
LEFT JOIN IF_Customer c ON c.HItemID = m.HCusID
LEFT JOIN IF_Material t ON t.HItemID = m.HMaterID
LEFT JOIN IF_Unit u ON u.HItemID = m.HUnitID
GO

-- Split: @HQty of handling bill @HInterID goes to a new bill @HMainID (same lines, number <old>-<new id>); the old bill keeps the rest.
CREATE PROCEDURE h_p_Crm_CusAppealDisposeBill_CF @HInterID BIGINT, @HMainID BIGINT, @HQty FLOAT, @HUser NVARCHAR(50)
AS
BEGIN
    DECLARE @Qty FLOAT
    SELECT @Qty = HQty FROM Crm_CusAppealDisposeBillMain WHERE HInterID = @HInterID
    IF @Qty IS NULL
    BEGIN
        RAISERROR('拆分的单据不存在', 16, 1)
        RETURN
    END
    IF @HQty <= 0 OR @HQty > @Qty
    BEGIN
        RAISERROR('拆分数量不正确', 16, 1)
        RETURN
    END
    INSERT INTO Crm_CusAppealDisposeBillMain (HInterID, HBillNo, HDate, HYear, HPeriod, HRemark, HBillStatus, HMaker, HMakeDate,
        HBackReason, HBackType, HBatchNo, HLev, HSourceBillNo, HSourceBillType, HWorkedProc, HWorkedResult, HCusID, HMangerID, HMaterID,
        HSourceEntryID, HSourceInterID, HUnitID, HMoney, HPrice, HQty, HUseTime, HQCResultDate, HCheckFlowID)
    SELECT @HMainID, HBillNo + '-' + CAST(@HMainID AS NVARCHAR(20)), HDate, HYear, HPeriod, HRemark, 1, @HUser, getdate(),
        HBackReason, HBackType, HBatchNo, HLev, HSourceBillNo, HSourceBillType, HWorkedProc, HWorkedResult, HCusID, HMangerID, HMaterID,
        HSourceEntryID, HSourceInterID, HUnitID, @HQty * HPrice, HPrice, @HQty, HUseTime, HQCResultDate, HCheckFlowID
    FROM Crm_CusAppealDisposeBillMain WHERE HInterID = @HInterID
    INSERT INTO Crm_CusAppealDisposeBillSub (HInterID, HEntryID, HBadReasonID, HDeptID, HGroupID, HQCResultID, HQCResultID2, HDisposeWayID,
        HQty, HCanRepair, HReasonNote, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRelationQty, HRelationMoney, HRemark)
    SELECT @HMainID, HEntryID, HBadReasonID, HDeptID, HGroupID, HQCResultID, HQCResultID2, HDisposeWayID,
        HQty, HCanRepair, HReasonNote, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType, HRelationQty, HRelationMoney, HRemark
    FROM Crm_CusAppealDisposeBillSub WHERE HInterID = @HInterID
    INSERT INTO Crm_CusAppealDisposeBillEmp (HInterID, HEntryID, HNeedCheckSubMan, HCheckSubMan, HCheckSubDate, HCheckSubNote, HBackSubMan,
        HBackSubDate, HBackSubNote, HCloseMan, HEntryCloseDate, HCloseType, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType,
        HRelationQty, HRelationMoney, HRemark)
    SELECT @HMainID, HEntryID, HNeedCheckSubMan, HCheckSubMan, HCheckSubDate, HCheckSubNote, HBackSubMan,
        HBackSubDate, HBackSubNote, HCloseMan, HEntryCloseDate, HCloseType, HSourceInterID, HSourceEntryID, HSourceBillNo, HSourceBillType,
        HRelationQty, HRelationMoney, HRemark
    FROM Crm_CusAppealDisposeBillEmp WHERE HInterID = @HInterID
    UPDATE Crm_CusAppealDisposeBillMain SET HQty = @Qty - @HQty, HMoney = (@Qty - @HQty) * HPrice WHERE HInterID = @HInterID
END
GO

-- K3 source bills as the ERP connection reads them (lines copied from K3 with their names): stock moves (41),
-- production orders (3710) and sales-return notices (82), with their source views.
CREATE TABLE K3_MoveStockBill (
    HInterID BIGINT NOT NULL, HEntryID INT NOT NULL, HBillNo NVARCHAR(50) NOT NULL, HDate DATETIME NULL,
    HDeptID BIGINT NULL, HDeptName NVARCHAR(100) NULL, HCusID BIGINT NULL, HCusName NVARCHAR(100) NULL,
    HMaterID BIGINT NULL, HMaterNumber NVARCHAR(50) NULL, HMaterName NVARCHAR(100) NULL, HMaterModel NVARCHAR(100) NULL,
    HUnitID BIGINT NULL, HUnitName NVARCHAR(50) NULL, HWHID BIGINT NULL, HWHNumber NVARCHAR(50) NULL, HWHName NVARCHAR(100) NULL,
    HQtyMust FLOAT NULL, HQty FLOAT NULL, HPrice FLOAT NULL, HBatchNo NVARCHAR(50) NULL, HStockQty FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
INSERT INTO K3_MoveStockBill VALUES (1, 1, N'DB000001', '2024-03-01', 2, N'服务部', 1, N'上海华联机械有限公司', 2, N'2.01', N'滤芯', N'LX-20', 1, N'个', 2, N'02', N'配件仓', 4, 4, 12.5, N'B2403', 30)
GO
INSERT INTO K3_MoveStockBill VALUES (1, 2, N'DB000001', '2024-03-01', 2, N'服务部', 1, N'上海华联机械有限公司', 1, N'1.01', N'空压机', N'KY-100', 2, N'台', 1, N'01', N'成品仓', 1, 1, 200, N'B2401', 5)
GO
CREATE VIEW h_v_Kf_MoveStockBillList_K3 AS
SELECT HInterID AS hmainid, HEntryID AS hsubid, '41' AS HBillType, HBillNo AS 单据号, HDate AS 日期,
    HDeptID, HDeptName AS 部门名称, HCusID, HCusName AS 客户名称, HMaterID, HMaterNumber AS 物料代码, HMaterName AS 物料名称, HMaterModel AS 规格型号,
    HUnitID, HUnitName AS 计量单位, HWHID, HWHNumber AS 发料仓库代码, HWHName AS 发料仓库名称, HWHNumber AS 旧料仓库代码, HWHName AS 旧料仓库名称,
    HQtyMust AS 应收数量, HQty AS 数量, HPrice AS 工价, HBatchNo AS 批号, HStockQty AS 库存数量
FROM K3_MoveStockBill
GO
CREATE TABLE K3_ICMOBill (
    HInterID BIGINT NOT NULL PRIMARY KEY, HBillNo NVARCHAR(50) NOT NULL, HDate DATETIME NULL, HDeptID BIGINT NULL, HDeptName NVARCHAR(100) NULL,
    HMaterID BIGINT NULL, HMaterNumber NVARCHAR(50) NULL, HMaterName NVARCHAR(100) NULL, HMaterModel NVARCHAR(100) NULL,
    HUnitID BIGINT NULL, HUnitName NVARCHAR(50) NULL, HQty FLOAT NULL
)
GO
INSERT INTO K3_ICMOBill VALUES (1, N'WORK000001', '2024-03-05', 2, N'生产部', 1, N'1.01', N'空压机', N'KY-100', 2, N'台', 2)
GO
INSERT INTO K3_ICMOBill VALUES (2, N'WORK000002', '2024-03-06', 1, N'品质部', 2, N'2.01', N'滤芯', N'LX-20', 1, N'个', 10)
GO
CREATE VIEW h_v_K3_ICMOBillList_add AS
SELECT HInterID AS hmainid, 0 AS hsubid, '3710' AS HBillType, HBillNo AS 单据号, HDate AS 日期, HDeptID, HDeptName AS 部门,
    HMaterID, HMaterNumber AS 物料代码, HMaterName AS 物料名称, HMaterModel AS 规格型号, HUnitID, HUnitName AS 计量单位, HQty AS 数量
FROM K3_ICMOBill
GO
CREATE TABLE K3_SeOutStockBackBill (
    HInterID BIGINT NOT NULL, HEntryID INT NOT NULL, HBillNo NVARCHAR(50) NOT NULL, HDate DATETIME NULL,
    HCusID BIGINT NULL, HCusNumber NVARCHAR(50) NULL, HCusName NVARCHAR(100) NULL,
    HMaterID BIGINT NULL, HMaterNumber NVARCHAR(50) NULL, HMaterName NVARCHAR(100) NULL, HMaterModel NVARCHAR(100) NULL,
    HUnitID BIGINT NULL, HUnitNumber NVARCHAR(50) NULL, HUnitName NVARCHAR(50) NULL, HQty FLOAT NULL, HPrice FLOAT NULL, HMoney FLOAT NULL,
    PRIMARY KEY (HInterID, HEntryID)
)
GO
INSERT INTO K3_SeOutStockBackBill VALUES (1, 1, N'SEOUT000001', '2024-03-02', 1, N'01', N'上海华联机械有限公司', 2, N'2.01', N'滤芯', N'LX-20', 1, N'01', N'个', 10, 12.5, 125)
GO
INSERT INTO K3_SeOutStockBackBill VALUES (1, 2, N'SEOUT000001', '2024-03-02', 1, N'01', N'上海华联机械有限公司', 1, N'1.01', N'空压机', N'KY-100', 2, N'02', N'台', 1, 2000, 2000)
GO
CREATE VIEW h_v_Xs_SeOutStockBackBillList_K3 AS
SELECT b.HInterID AS hmainid, b.HEntryID AS hsubid, '82' AS hbilltype, b.HBillNo AS 单据号, b.HDate AS 日期,
    b.HCusID, b.HCusNumber AS 客户代码, b.HCusName AS 客户, b.HMaterID, b.HMaterNumber AS 产品代码, b.HMaterName AS 产品名称, b.HMaterModel AS 产品规格,
    b.HUnitID, b.HUnitNumber AS 单位代码, b.HUnitName AS 单位名称, b.HQty AS 数量, b.HPrice AS 单价, b.HMoney AS 金额,
    isnull((SELECT sum(s.HQty) FROM Crm_CusAppealBillSub s WHERE s.HSourceBillType = '82' AND s.HSourceInterID = b.HInterID AND s.HSourceEntryID = b.HEntryID), 0) AS 关联数量,
    2 AS HQtyDecimal, 4 AS HPriceDecimal
FROM K3_SeOutStockBackBill b
GO
