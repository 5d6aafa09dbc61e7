CREATE TABLE [dbo].[sch_ctrl_SkoolScienceToken] (
	[SchoolCode] nvarchar(50) NULL
)
GO
