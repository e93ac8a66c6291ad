-- Dispatch lines offered to the delivery note (source type 3003); customer, department, warehouse,
-- material and unit are K3 items, named from the K3 database. The dispatch keeps no requisition
-- link: 领用关联数量 is 0 and 领用行关闭 (a text flag) is empty.
CREATE VIEW h_v_Sec_ServiceSendWorkBillList AS
SELECT m.HInterID AS hmainid, s.HEntryID AS hsubid, '3003' AS HBillType, m.HBillNo AS 单据号,
    m.HCusID, isnull(c.HName, '') AS 客户名称, m.HDeptID, isnull(d.HName, '') AS 部门, m.HRemark AS 表头备注,
    s.HMaterID AS HMaterID1, isnull(t.HNumber, '') AS 物料代码, isnull(t.HName, '') AS 物料名称, isnull(t.HModel, '') AS 规格型号,
    s.HUnitID AS HUnitID1, isnull(u.HNumber, '') AS 计量单位代码, isnull(u.HName, '') AS 计量单位,
    s.HWHID, isnull(w.HNumber, '') AS 仓库代码, isnull(w.HName, '') AS 仓库名称,
    s.HBatchNo AS 批号, s.HQty AS 数量, 0 AS 领用关联数量, s.HPrice AS 单价, s.HMoney AS 金额, s.HRemark AS 备注, '' AS 领用行关闭
FROM Sec_ServiceSendWorkBillMain m
JOIN Sec_ServiceSendWorkBillSub s ON s.HInterID = m.HInterID
LEFT JOIN CRM_K3.dbo.K3_Customer c ON c.HItemID = m.HCusID
LEFT JOIN CRM_K3.dbo.K3_Department d ON d.HItemID = m.HDeptID
LEFT JOIN CRM_K3.dbo.K3_Material t ON t.HItemID = s.HMaterID
LEFT JOIN CRM_K3.dbo.K3_Unit u ON u.HItemID = s.HUnitID
LEFT JOIN CRM_K3.dbo.K3_Warehouse w ON w.HItemID = s.HWHID
GO
