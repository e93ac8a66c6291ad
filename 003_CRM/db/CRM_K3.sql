-- K3 database (connection string K3): the base data the K3 lookups read (DAL.ClsK3_<name>_View) and the K3
-- bill numbering (HX_GetICBillNo). Bill groups add their K3 objects in CRM_K3.<group>.sql.
CREATE TABLE ICBillNo (
    FBillID NVARCHAR(20) NOT NULL PRIMARY KEY,
    FBillName NVARCHAR(50) NULL,
    FPreLetter NVARCHAR(20) NOT NULL,
    FLength INT NOT NULL DEFAULT 6,
    FCurNo BIGINT NOT NULL DEFAULT 0
)
GO
-- Next bill number of a bill type: FPreLetter + (FCurNo+1) padded to FLength; @IsSave=1 moves the counter on.
CREATE PROCEDURE HX_GetICBillNo @IsSave INT, @BillType NVARCHAR(20)
AS
BEGIN
    DECLARE @No BIGINT
    DECLARE @Len INT
    DECLARE @Pre NVARCHAR(20)
    SELECT @No = FCurNo + 1, @Len = FLength, @Pre = FPreLetter FROM ICBillNo WHERE FBillID = @BillType
    IF @No IS NULL
    BEGIN
        SELECT '' AS FBillNo
        RETURN
    END
    IF @IsSave = 1
        UPDATE ICBillNo SET FCurNo = @No WHERE FBillID = @BillType
    SELECT @Pre + RIGHT('00000000000000000000' + CAST(@No AS NVARCHAR(20)), @Len) AS FBillNo
END
GO

CREATE TABLE K3_Customer (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO K3_Customer (HNumber, HName) VALUES (N'01', N'上海华联机械有限公司')
GO
INSERT INTO K3_Customer (HNumber, HName) VALUES (N'02', N'广州南方电器有限公司')
GO
CREATE TABLE K3_Department (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO K3_Department (HNumber, HName) VALUES (N'01', N'销售部')
GO
INSERT INTO K3_Department (HNumber, HName) VALUES (N'02', N'服务部')
GO
CREATE TABLE K3_Employee (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO K3_Employee (HNumber, HName) VALUES (N'01', N'张三')
GO
INSERT INTO K3_Employee (HNumber, HName) VALUES (N'02', N'李四')
GO
CREATE TABLE K3_Unit (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO K3_Unit (HNumber, HName) VALUES (N'01', N'个')
GO
INSERT INTO K3_Unit (HNumber, HName) VALUES (N'02', N'台')
GO
CREATE TABLE K3_Warehouse (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL
)
GO
INSERT INTO K3_Warehouse (HNumber, HName) VALUES (N'01', N'成品仓')
GO
INSERT INTO K3_Warehouse (HNumber, HName) VALUES (N'02', N'配件仓')
GO
CREATE TABLE K3_Material (
    HItemID BIGINT IDENTITY(1,1) PRIMARY KEY,
    HNumber NVARCHAR(50) NOT NULL,
    HName NVARCHAR(100) NOT NULL,
    HModel NVARCHAR(100) NULL,
    HUnitID BIGINT NULL
)
GO
INSERT INTO K3_Material (HNumber, HName, HModel, HUnitID) VALUES (N'1.01', N'空压机', N'KY-100', 2)
GO
INSERT INTO K3_Material (HNumber, HName, HModel, HUnitID) VALUES (N'2.01', N'滤芯', N'LX-20', 1)
GO
CREATE VIEW h_v_K3_Material AS
SELECT m.HItemID, m.HNumber, m.HName, m.HModel, m.HUnitID, u.HNumber AS HUnitNumber, u.HName AS HUnitName
FROM K3_Material m LEFT JOIN K3_Unit u ON u.HItemID = m.HUnitID
GO
