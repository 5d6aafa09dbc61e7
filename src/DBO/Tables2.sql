-- TABLE dbo.sch_ctrl_SkoolScienceToken
IF OBJECT_ID(N'dbo.sch_ctrl_SkoolScienceToken') IS NULL
CREATE TABLE [dbo].[sch_ctrl_SkoolScienceToken] (
	[SchoolCode] nvarchar(50) NULL
)
GO
