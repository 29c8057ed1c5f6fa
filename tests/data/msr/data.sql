INSERT INTO [dbo].[customers] VALUES (1, N'Ann')
go
INSERT INTO [dbo].[customers] VALUES (2, N'Bob')
go
INSERT INTO [dbo].[orders] VALUES (10, 1, 25.5)
go
INSERT INTO [dbo].[invoices] VALUES (11, 2, 13.0)
go
INSERT INTO [dbo].[orders]
VALUES (12, 2, 7.25)
