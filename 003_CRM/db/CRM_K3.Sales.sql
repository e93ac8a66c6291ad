-- K3 database: the K3 numbering of the A3 sales order (81) and delivery note (21).
INSERT INTO ICBillNo (FBillID, FBillName, FPreLetter, FLength, FCurNo) VALUES (N'81', N'销售订单', N'SEORD', 6, 0)
GO
INSERT INTO ICBillNo (FBillID, FBillName, FPreLetter, FLength, FCurNo) VALUES (N'21', N'发货单', N'XOUT', 6, 0)
GO
