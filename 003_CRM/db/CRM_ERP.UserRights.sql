-- Runs after every other part of CRM_ERP (parts run in name order): the seeded lead administrator (CRMLeads USERS 1,
-- "Ali Yilmaz", whom the main window makes the bills' current user after login) gets the
-- rights of the ERP administrator.
INSERT INTO Gy_User (HUserName, HEmpName) VALUES (N'Ali Yilmaz', N'Ali Yilmaz')
GO
INSERT INTO Gy_UserRight (HUserName, HRightName) SELECT N'Ali Yilmaz', HRightName FROM Gy_UserRight WHERE HUserName = N'admin'
GO
