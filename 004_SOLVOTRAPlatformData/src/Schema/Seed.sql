-- Seed rows for a first start (run after Schema.sql). Administrator: login code admin, password admin123.
-- Passwords are stored in Com_UserSecInfo as PasswordHash texts (PBKDF2$iterations$salt$hash, HMAC-SHA256).

INSERT INTO [dbo].[Com_Role] ([Key], [Code], [Name], [ShortName], [Sort], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [Remark])
VALUES (1, 'admin', N'系统管理员', N'管理员', 1, GETDATE(), 1, GETDATE(), 1, N'')
GO
INSERT INTO [dbo].[Com_User] ([Key], [Code], [LoginCode], [Name], [UserGroupKey], [RoleKey], [DepartmentKey], [IsManager], [IsValid], [LoginDate], [IsLocked], [LockDate], [LockUser], [Type], [Flag], [Status], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [Remark])
VALUES (1, 'admin', 'admin', N'系统管理员', 0, 1, 0, 1, 1, GETDATE(), 0, GETDATE(), 0, 0, 0, 0, GETDATE(), 1, GETDATE(), 1, N'')
GO
INSERT INTO [dbo].[Com_UserSecInfo] ([UserKey], [Password], [IsNullPwd], [IsNeedChangePwd], [PwdCreateDate], [PwdCreateUser], [PwdModifyDate], [PwdModifyUser], [IsSetPwdProtect], [IsSetEmailProtect], [IsSetIDcardProtect], [IsSetQuestionProtect], [Type], [Flag], [Status], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [Remark])
VALUES (1, N'PBKDF2$10000$AbSVhE4gXdPaNqn/y3I80A==$nD3O6FllKfilQxUsdQKB6Pigl3wIZuZR+r7KMuXX0ls=', 0, 0, GETDATE(), 1, GETDATE(), 1, 0, 0, 0, 0, 0, 0, 0, GETDATE(), 1, GETDATE(), 1, N'')
GO
INSERT INTO [dbo].[Com_UserPortalConfig] ([UserKey], [Columns], [Type], [Flag], [Status], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser])
VALUES (1, 3, 0, 0, 0, GETDATE(), 1, GETDATE(), 1)
GO
INSERT INTO [dbo].[Com_Icon] ([Key], [Code], [Name]) VALUES
(1, 'icon-ok', N'确定'),
(2, 'icon-edit', N'编辑'),
(3, 'icon-tip', N'提示'),
(4, 'icon-sum', N'统计'),
(5, 'icon-help', N'帮助'),
(6, 'icon-save', N'保存')
GO
-- One menu per area (Level 0) and one per job's entry screen below it.
INSERT INTO [dbo].[Sys_Menu] ([Key], [Code], [Name], [NavigateUrl], [IconKey], [LayoutType], [Level], [ParentKey], [Sort], [Target], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser]) VALUES
(11, 'Platform', N'平台管理', NULL, 2, 0, 0, 0, 1, N'', GETDATE(), 1, GETDATE(), 1),
(1101, 'WorkSpace', N'个人工作台', N'Views/Platform/WorkSpace.aspx', 1, 0, 1, 11, 1, N'', GETDATE(), 1, GETDATE(), 1),
(1102, 'PortletsManage', N'门户栏目管理', N'Views/Platform/PortletsManage.aspx', 1, 0, 1, 11, 2, N'', GETDATE(), 1, GETDATE(), 1),
(1103, 'SystemMenuManage', N'系统菜单管理', N'Views/Platform/SystemMenuManage.aspx', 1, 0, 1, 11, 3, N'', GETDATE(), 1, GETDATE(), 1),
(1104, 'RoleMenuManage', N'角色菜单权限', N'Views/Platform/RoleMenuManage.aspx', 1, 0, 1, 11, 4, N'', GETDATE(), 1, GETDATE(), 1),
(1105, 'UserMenuManage', N'用户快捷菜单', N'Views/Platform/UserMenuManage.aspx', 1, 0, 1, 11, 5, N'', GETDATE(), 1, GETDATE(), 1),
(1106, 'RoleUserManage', N'角色与用户管理', N'Views/Platform/RoleUserManage.aspx', 1, 0, 1, 11, 6, N'', GETDATE(), 1, GETDATE(), 1),
(1107, 'UserGroupManage', N'用户组管理', N'Views/Platform/UserGroupManage.aspx', 1, 0, 1, 11, 7, N'', GETDATE(), 1, GETDATE(), 1),
(1108, 'CompanyBasicInfo', N'公司基本信息', N'Views/Platform/CompanyBasicInfo.aspx', 1, 0, 1, 11, 8, N'', GETDATE(), 1, GETDATE(), 1),
(1109, 'LegalRepInfo', N'法人代表信息', N'Views/Platform/LegalRepInfo.aspx', 1, 0, 1, 11, 9, N'', GETDATE(), 1, GETDATE(), 1),
(1110, 'PartitionManage', N'分支机构管理', N'Views/Platform/PartitionManage.aspx', 1, 0, 1, 11, 10, N'', GETDATE(), 1, GETDATE(), 1),
(1111, 'DepartmentManage', N'部门管理', N'Views/Platform/DepartmentManage.aspx', 1, 0, 1, 11, 11, N'', GETDATE(), 1, GETDATE(), 1),
(1112, 'PositionManage', N'职位管理', N'Views/Platform/PositionManage.aspx', 1, 0, 1, 11, 12, N'', GETDATE(), 1, GETDATE(), 1),
(1113, 'PersonalRecordManage', N'人事档案管理', N'Views/Platform/PersonalRecordManage.aspx', 1, 0, 1, 11, 13, N'', GETDATE(), 1, GETDATE(), 1),
(1114, 'DataDictionarySetting', N'数据字典', N'Views/Platform/DataDictionarySetting.aspx', 1, 0, 1, 11, 14, N'', GETDATE(), 1, GETDATE(), 1),
(1115, 'LogonConfig', N'登录配置', N'Views/Platform/LogonConfig.aspx', 1, 0, 1, 11, 15, N'', GETDATE(), 1, GETDATE(), 1),
(12, 'Personal', N'个人中心', NULL, 3, 0, 0, 0, 2, N'', GETDATE(), 1, GETDATE(), 1),
(1201, 'PersonalBaseInfo', N'个人基本信息', N'Views/Platform/PersonalBaseInfo.aspx', 1, 0, 1, 12, 1, N'', GETDATE(), 1, GETDATE(), 1),
(1202, 'PersonalRecordInfo', N'个人档案', N'Views/Platform/PersonalRecordInfo.aspx', 1, 0, 1, 12, 2, N'', GETDATE(), 1, GETDATE(), 1),
(1203, 'UserBaseInfo', N'用户信息', N'Views/Platform/UserBaseInfo.aspx', 1, 0, 1, 12, 3, N'', GETDATE(), 1, GETDATE(), 1),
(1204, 'AccountSecurityInfo', N'账户安全', N'Views/Platform/AccountSecurityInfo.aspx', 1, 0, 1, 12, 4, N'', GETDATE(), 1, GETDATE(), 1),
(13, 'Business', N'业务管理', NULL, 4, 0, 0, 0, 3, N'', GETDATE(), 1, GETDATE(), 1),
(1301, 'CustomerManage', N'客户管理', N'Views/Business/CustomerManage.aspx', 1, 0, 1, 13, 1, N'', GETDATE(), 1, GETDATE(), 1),
(1302, 'ContactManage', N'联系人管理', N'Views/Business/ContactManage.aspx', 1, 0, 1, 13, 2, N'', GETDATE(), 1, GETDATE(), 1),
(1303, 'InfoSystemManage', N'信息系统管理', N'Views/Business/InfoSystemManage.aspx', 1, 0, 1, 13, 3, N'', GETDATE(), 1, GETDATE(), 1),
(1304, 'PlanProjectManage', N'计划项目管理', N'Views/Business/PlanProjectManage.aspx', 1, 0, 1, 13, 4, N'', GETDATE(), 1, GETDATE(), 1),
(1305, 'ProjectPlanFileManage', N'项目计划书管理', N'Views/Business/ProjectPlanFileManage.aspx', 1, 0, 1, 13, 5, N'', GETDATE(), 1, GETDATE(), 1),
(1306, 'BusinessFollowManage', N'业务跟踪', N'Views/Business/BusinessFollowManage.aspx', 1, 0, 1, 13, 6, N'', GETDATE(), 1, GETDATE(), 1),
(1307, 'BiddingManage', N'投标管理', N'Views/Business/BiddingManage.aspx', 1, 0, 1, 13, 7, N'', GETDATE(), 1, GETDATE(), 1),
(1308, 'ContractManage', N'合同管理', N'Views/Business/ContractManage.aspx', 1, 0, 1, 13, 8, N'', GETDATE(), 1, GETDATE(), 1),
(14, 'LoreLibs', N'知识库', NULL, 5, 0, 0, 0, 4, N'', GETDATE(), 1, GETDATE(), 1),
(1401, 'TradeManage', N'行业管理', N'Views/LoreLibs/TradeManage.aspx', 1, 0, 1, 14, 1, N'', GETDATE(), 1, GETDATE(), 1),
(1402, 'CommonNormManage', N'测评标准库', N'Views/LoreLibs/CommonNormManage.aspx', 1, 0, 1, 14, 2, N'', GETDATE(), 1, GETDATE(), 1),
(1403, 'DocumentManage', N'作业指导书文档', N'Views/LoreLibs/DocumentManage.aspx', 1, 0, 1, 14, 3, N'', GETDATE(), 1, GETDATE(), 1),
(1404, 'LoreTypeManage', N'知识类型管理', N'Views/LoreLibs/LoreTypeManage.aspx', 1, 0, 1, 14, 4, N'', GETDATE(), 1, GETDATE(), 1),
(1405, 'LoreFieldManage', N'知识字段管理', N'Views/LoreLibs/LoreFieldManage.aspx', 1, 0, 1, 14, 5, N'', GETDATE(), 1, GETDATE(), 1),
(1406, 'LoreManage', N'知识管理', N'Views/LoreLibs/LoreManage.aspx', 1, 0, 1, 14, 6, N'', GETDATE(), 1, GETDATE(), 1),
(1407, 'LoreList', N'知识浏览', N'Views/LoreLibs/LoreList.aspx', 1, 0, 1, 14, 7, N'', GETDATE(), 1, GETDATE(), 1),
(1408, 'LoreStatistics', N'知识统计', N'Views/LoreLibs/LoreStatistics.aspx', 1, 0, 1, 14, 8, N'', GETDATE(), 1, GETDATE(), 1),
(15, 'Project', N'项目管理', NULL, 6, 0, 0, 0, 5, N'', GETDATE(), 1, GETDATE(), 1),
(1501, 'ProjectManage', N'项目管理', N'Views/Project/ProjectManage.aspx', 1, 0, 1, 15, 1, N'', GETDATE(), 1, GETDATE(), 1),
(1502, 'ProjectFinishList', N'项目收尾', N'Views/Project/ProjectFinishList.aspx', 1, 0, 1, 15, 2, N'', GETDATE(), 1, GETDATE(), 1),
(1503, 'SubProjectManage', N'子项目管理', N'Views/Project/SubProjectManage.aspx', 1, 0, 1, 15, 3, N'', GETDATE(), 1, GETDATE(), 1),
(1504, 'SubProjectList', N'子项目列表', N'Views/Project/SubProjectList.aspx', 1, 0, 1, 15, 4, N'', GETDATE(), 1, GETDATE(), 1),
(1505, 'SubProjectEntry', N'子项目立项', N'Views/Project/SubProjectEntry.aspx', 1, 0, 1, 15, 5, N'', GETDATE(), 1, GETDATE(), 1),
(1506, 'RolePowerManage', N'项目角色权限', N'Views/Project/RolePowerManage.aspx', 1, 0, 1, 15, 6, N'', GETDATE(), 1, GETDATE(), 1),
(1507, 'SubProjectEvaluationPreparation', N'测评准备', N'Views/Project/SubProjectEvaluationPreparation.aspx', 1, 0, 1, 15, 7, N'', GETDATE(), 1, GETDATE(), 1),
(1508, 'SubProjectSolution', N'测评方案', N'Views/Project/SubProjectSolution.aspx', 1, 0, 1, 15, 8, N'', GETDATE(), 1, GETDATE(), 1),
(1509, 'SubProjectWorkInstruction', N'作业指导书', N'Views/Project/SubProjectWorkInstruction.aspx', 1, 0, 1, 15, 9, N'', GETDATE(), 1, GETDATE(), 1),
(1510, 'SubProjectImpl', N'子项目实施', N'Views/Project/SubProjectImpl.aspx', 1, 0, 1, 15, 10, N'', GETDATE(), 1, GETDATE(), 1),
(1511, 'SubProjectReport', N'测评报告', N'Views/Project/SubProjectReport.aspx', 1, 0, 1, 15, 11, N'', GETDATE(), 1, GETDATE(), 1),
(1512, 'DataStatistics', N'数据统计', N'Views/Project/DataStatistics.aspx', 1, 0, 1, 15, 12, N'', GETDATE(), 1, GETDATE(), 1),
(1513, 'SubRectificationTemplate', N'整改矩阵模板', N'Views/Project/SubRectificationTemplate.aspx', 1, 0, 1, 15, 13, N'', GETDATE(), 1, GETDATE(), 1),
(1514, 'SubProjectRectification', N'整改记录', N'Views/Project/SubProjectRectification.aspx', 1, 0, 1, 15, 14, N'', GETDATE(), 1, GETDATE(), 1),
(1515, 'SubProjectFinish', N'子项目收尾', N'Views/Project/SubProjectFinish.aspx', 1, 0, 1, 15, 15, N'', GETDATE(), 1, GETDATE(), 1),
(1516, 'DocumentTemplateManage', N'文档模板管理', N'Views/Project/DocumentTemplateManage.aspx', 1, 0, 1, 15, 16, N'', GETDATE(), 1, GETDATE(), 1)
GO
INSERT INTO [dbo].[Com_MenuRoleMapping] ([MenuKey], [RoleKey], [CreateDate], [CreateUser], [ModifyDate])
SELECT [Key], 1, GETDATE(), 1, GETDATE() FROM [dbo].[Sys_Menu]
GO
-- Workspace portlets the administrator role may add.
INSERT INTO [dbo].[Sys_Portlets] ([Key], [Title], [IconKey], [Href], [Iniframe], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser]) VALUES
(1, N'个人信息', 1, N'Views/Platform/WorkSpacePersonalInfo.aspx', 0, GETDATE(), 1, GETDATE(), 1),
(2, N'我的子项目', 1, N'Views/Platform/WorkSpaceSubProject.aspx', 0, GETDATE(), 1, GETDATE(), 1),
(3, N'业务跟踪', 1, N'Views/Platform/WorkSpaceBusinessFollow.aspx', 0, GETDATE(), 1, GETDATE(), 1),
(4, N'最新知识', 1, N'Views/Platform/WorkSpaceLore.aspx', 0, GETDATE(), 1, GETDATE(), 1)
GO
INSERT INTO [dbo].[Com_RolePortletsMapping] ([RoleKey], [PortletKey], [CreateDate], [CreateUser], [ModifyDate])
SELECT 1, [Key], GETDATE(), 1, GETDATE() FROM [dbo].[Sys_Portlets]
GO
-- Data dictionary entries the code reads by fixed MainKey: 33 lore field data types (grouped by Value6,
-- LoreFieldController.GetFieldDataType), 60 evaluation object types (Value = ObjectTypeKey 1-4).
INSERT INTO [dbo].[Sys_DataDictMaster] ([Key], [Code], [Name], [Description], [Sort], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser]) VALUES
(33, 'LoreFieldDataType', N'知识字段数据类型', N'', 1, GETDATE(), 1, GETDATE(), 1),
(60, 'ObjectType', N'测评对象类型', N'', 2, GETDATE(), 1, GETDATE(), 1)
GO
INSERT INTO [dbo].[Sys_DataDictDetail] ([MainKey], [Code], [Key], [Value], [Name], [IntValue], [Value6], [IsFrozen], [Description], [Sort], [Type], [Flag], [Status], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser]) VALUES
(33, 'Text', 0, N'nvarchar', N'单行文本', 0, N'文本', 1, N'', 0, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(33, 'MultiText', 1, N'ntext', N'多行文本', 1, N'文本', 1, N'', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(33, 'Int', 2, N'int', N'整数', 2, N'数值', 1, N'', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(33, 'Decimal', 3, N'decimal', N'小数', 3, N'数值', 1, N'', 3, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(33, 'Date', 4, N'datetime', N'日期', 4, N'日期', 1, N'', 4, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(33, 'Bool', 5, N'bit', N'是否', 5, N'其他', 1, N'', 5, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(60, 'PhysicalEnvironment', 0, N'1', N'物理环境', 0, NULL, 1, N'', 0, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(60, 'NetTopology', 1, N'2', N'网络拓扑', 1, NULL, 1, N'', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(60, 'ServerDev', 2, N'3', N'服务器设备', 2, NULL, 1, N'', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(60, 'ApplicationSystem', 3, N'4', N'应用系统', 3, NULL, 1, N'', 3, 0, 0, 0, GETDATE(), 1, GETDATE(), 1)
GO
-- Lookups of the employee screens: countries, provinces, cities (AreaService) and nations.
INSERT INTO [dbo].[Sys_Country] ([Key], [Code], [Name], [Sort], [Type], [Flag], [Status], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser]) VALUES
('1', 'CN', N'中国', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
('2', 'US', N'美国', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1)
GO
INSERT INTO [dbo].[Sys_Province] ([Key], [CountryKey], [Code], [Name]) VALUES
('11', '1', 'BJ', N'北京'),
('31', '1', 'SH', N'上海'),
('44', '1', 'GD', N'广东'),
('201', '2', 'CA', N'California')
GO
INSERT INTO [dbo].[Sys_City] ([Key], [ProvinceKey], [Code], [Name]) VALUES
('1101', '11', 'BJ', N'北京市'),
('3101', '31', 'SH', N'上海市'),
('4401', '44', 'GZ', N'广州市'),
('4403', '44', 'SZ', N'深圳市'),
('20101', '201', 'LA', N'Los Angeles')
GO
INSERT INTO [dbo].[Sys_Nation] ([Key], [Code], [Name], [Sort], [Type], [Flag], [Status], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser]) VALUES
(1, 'Han', N'汉族', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(2, 'Mongol', N'蒙古族', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(3, 'Hui', N'回族', 3, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(4, 'Zhuang', N'壮族', 4, 0, 0, 0, GETDATE(), 1, GETDATE(), 1)
GO
-- Dictionary lists of the employee, experience and family-member forms (detail Key is the value stored).
INSERT INTO [dbo].[Sys_DataDictMaster] ([Key], [Code], [Name], [Description], [Sort], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser]) VALUES
(1, 'Sex', N'性别', N'', 3, GETDATE(), 1, GETDATE(), 1),
(2, 'MaritalStatus', N'婚姻状况', N'', 4, GETDATE(), 1, GETDATE(), 1),
(3, 'PoliticalStatus', N'政治面貌', N'', 5, GETDATE(), 1, GETDATE(), 1),
(4, 'PostType', N'岗位类型', N'', 6, GETDATE(), 1, GETDATE(), 1),
(5, 'WageBank', N'工资银行', N'', 7, GETDATE(), 1, GETDATE(), 1),
(6, 'ExperienceType', N'经历类型', N'', 8, GETDATE(), 1, GETDATE(), 1),
(7, 'FamilyMemberType', N'家庭成员关系', N'', 9, GETDATE(), 1, GETDATE(), 1)
GO
INSERT INTO [dbo].[Sys_DataDictDetail] ([MainKey], [Code], [Key], [Value], [Name], [IntValue], [IsFrozen], [Description], [Sort], [Type], [Flag], [Status], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser]) VALUES
(1, 'Male', 1, N'1', N'男', 1, 1, N'', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(1, 'Female', 2, N'2', N'女', 2, 1, N'', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(2, 'Single', 1, N'1', N'未婚', 1, 1, N'', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(2, 'Married', 2, N'2', N'已婚', 2, 1, N'', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(3, 'Masses', 1, N'1', N'群众', 1, 1, N'', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(3, 'League', 2, N'2', N'共青团员', 2, 1, N'', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(3, 'Party', 3, N'3', N'中共党员', 3, 1, N'', 3, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(4, 'FullTime', 1, N'1', N'正式', 1, 1, N'', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(4, 'Probation', 2, N'2', N'试用', 2, 1, N'', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(5, 'ICBC', 1, N'1', N'工商银行', 1, 1, N'', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(5, 'CCB', 2, N'2', N'建设银行', 2, 1, N'', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(6, 'Education', 1, N'1', N'教育经历', 1, 1, N'', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(6, 'Work', 2, N'2', N'工作经历', 2, 1, N'', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(7, 'Parent', 1, N'1', N'父母', 1, 1, N'', 1, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(7, 'Spouse', 2, N'2', N'配偶', 2, 1, N'', 2, 0, 0, 0, GETDATE(), 1, GETDATE(), 1),
(7, 'Child', 3, N'3', N'子女', 3, 1, N'', 3, 0, 0, 0, GETDATE(), 1, GETDATE(), 1)
GO
-- Norm library roots the code expects: trade 0 is the common norm set (NormController.GetTrade leaves it out,
-- new trades copy from it); tier 0 is the root a first-level tier hangs from (AddTier reads its parent tier).
INSERT INTO [dbo].[Libs_Trade] ([Key], [Name], [Sort], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [Remark])
VALUES (0, N'通用测评标准', 0, GETDATE(), 1, GETDATE(), 1, N'')
GO
INSERT INTO [dbo].[Libs_Tier] ([Key], [Name], [Level], [ParentKey], [Sort], [Flag], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [Remark])
VALUES (0, N'测评层面', 0, -1, 0, 0, GETDATE(), 1, GETDATE(), 1, N'')
GO
-- First-level tiers the project code reads by key: 3-6 are the roots of the four evaluation object types
-- (SubProjectSolutionController.AddSelectObject, NormController.AddTier flags their sub-tiers), 7-12 the tiers
-- SubProjectSolutionService.CreateWorkInstru builds its remote-test and management instructions under.
INSERT INTO [dbo].[Libs_Tier] ([Key], [Name], [Level], [ParentKey], [Sort], [Flag], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [Remark]) VALUES
(3, N'物理环境', 1, 0, 3, 0, GETDATE(), 1, GETDATE(), 1, N''),
(4, N'网络拓扑', 1, 0, 4, 0, GETDATE(), 1, GETDATE(), 1, N''),
(5, N'服务器设备', 1, 0, 5, 0, GETDATE(), 1, GETDATE(), 1, N''),
(6, N'应用系统', 1, 0, 6, 0, GETDATE(), 1, GETDATE(), 1, N''),
(7, N'远程测试', 1, 0, 7, 0, GETDATE(), 1, GETDATE(), 1, N''),
(8, N'环境', 1, 0, 8, 0, GETDATE(), 1, GETDATE(), 1, N''),
(9, N'管理', 1, 0, 9, 0, GETDATE(), 1, GETDATE(), 1, N''),
(10, N'实施', 1, 0, 10, 0, GETDATE(), 1, GETDATE(), 1, N''),
(11, N'运维', 1, 0, 11, 0, GETDATE(), 1, GETDATE(), 1, N''),
(12, N'服务', 1, 0, 12, 0, GETDATE(), 1, GETDATE(), 1, N'')
GO
-- Knowledge node the report reads by fixed key: node 31 holds the threats (SubProjectReportController.GetRelationThreaten
-- reads each entry's details by position: name, type, description, value).
INSERT INTO [dbo].[Libs_LoreType] ([Key], [Code], [Name], [Level], [ParentKey], [Sort], [Description], [Summary], [CreateDate], [CreateUser], [ModifyDate], [Remark])
VALUES (1, 'Risk', N'风险评估', 0, 0, 1, N'', N'', GETDATE(), 1, GETDATE(), N'')
GO
INSERT INTO [dbo].[Libs_LoreNode] ([Key], [Code], [Name], [TypeKey], [Sort], [Description], [Summary], [CreateDate], [CreateUser], [ModifyDate], [Remark])
VALUES (31, 'Threaten', N'威胁', 1, 1, N'', N'', GETDATE(), 1, GETDATE(), N'')
GO
INSERT INTO [dbo].[Libs_LoreField] ([Key], [Code], [Name], [DataType], [IsNullable], [ValidType], [MaxLength], [Rows], [Cols], [Description], [Summary], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [Remark]) VALUES
(1, 'ThreatenName', N'威胁名称', 0, 0, N'', 50, 1, 40, N'', N'', GETDATE(), 1, GETDATE(), 1, N''),
(2, 'ThreatenType', N'威胁分类', 0, 0, N'', 50, 1, 40, N'', N'', GETDATE(), 1, GETDATE(), 1, N''),
(3, 'ThreatenDescription', N'威胁描述', 1, 1, N'', 500, 3, 50, N'', N'', GETDATE(), 1, GETDATE(), 1, N''),
(4, 'ThreatenValue', N'威胁赋值', 2, 0, N'', 10, 1, 10, N'', N'', GETDATE(), 1, GETDATE(), 1, N'')
GO
INSERT INTO [dbo].[Libs_LoreNodeFieldMapping] ([Key], [NodeKey], [MappingNodeKey], [MappingFieldKey], [MappingName], [FieldType], [ShowType], [IsNullable], [IsMultiple], [Cols], [CreateDate], [CreateUser], [ModifyDate], [ModifyUser], [Remark]) VALUES
(1, 31, 0, 1, N'威胁名称', 0, 0, 0, 0, 0, GETDATE(), 1, GETDATE(), 1, N''),
(2, 31, 0, 2, N'威胁分类', 0, 0, 0, 0, 0, GETDATE(), 1, GETDATE(), 1, N''),
(3, 31, 0, 3, N'威胁描述', 0, 0, 1, 0, 0, GETDATE(), 1, GETDATE(), 1, N''),
(4, 31, 0, 4, N'威胁赋值', 0, 0, 0, 0, 0, GETDATE(), 1, GETDATE(), 1, N'')
GO
