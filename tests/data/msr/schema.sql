begin transaction --script start
CREATE TABLE [dbo].[customers] ([id] int PRIMARY KEY, [name] nvarchar(50))
go
CREATE TABLE [dbo].[orders] ([id] int, [customer] int, [total] money)
go
commit transaction --script stop
