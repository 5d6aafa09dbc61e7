-- UPGRADE 1
IF NOT EXISTS (SELECT * FROM sch_ctrl_SkoolScienceToken) INSERT INTO sch_ctrl_SkoolScienceToken (SchoolCode) VALUES (NULL)
