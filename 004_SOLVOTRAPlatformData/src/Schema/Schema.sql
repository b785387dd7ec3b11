-- Schema of the SOLVOTRA Platform database, in SQL Server DDL (the SQL Server stand-in runs it on SQLite).
-- One table per entity; columns, types, keys and identities follow the entities' [Table]/[Column] attributes.
-- Batches are separated by GO lines. Seed.sql holds the first rows.

CREATE TABLE [dbo].[Busi_Bidding] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [BiddingDate] datetime NOT NULL,
    [BiddingAddress] nvarchar(max) NULL,
    [PlanProjectKey] int NOT NULL,
    [TenderKey] int NOT NULL,
    [EmployeeKey] int NOT NULL,
    [BiddingStatus] tinyint NOT NULL,
    [BiddingTotal] decimal(18, 2) NOT NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Busi_Bidding] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Busi_BusinessFollow] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [CustomerKey] int NOT NULL,
    [ProjectKey] int NULL,
    [ContactDate] datetime NOT NULL,
    [BusinessForms] tinyint NOT NULL,
    [ContactMan] nvarchar(max) NOT NULL,
    [ContactDept] nvarchar(max) NULL,
    [BusiEmployeeKey] int NOT NULL,
    [TechnicalEmployeeKey] int NOT NULL,
    [BusinessProgress] nvarchar(max) NULL,
    [Require] nvarchar(max) NULL,
    [Difficulties] nvarchar(max) NULL,
    [Competitors] nvarchar(max) NULL,
    [CompetitiveConditions] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Busi_BusinessFollow] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Busi_Contract] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [CustomerKey] int NOT NULL,
    [PlanProjectKey] int NOT NULL,
    [BiddingKey] int NOT NULL,
    [EmployeeKey] int NOT NULL,
    [IntoFileCode] nvarchar(max) NULL,
    [IntoFileDate] datetime NOT NULL,
    [ContractType] tinyint NOT NULL,
    [ContractSum] int NOT NULL,
    [WritersKey] int NOT NULL,
    [SignKey] int NOT NULL,
    [SignDate] datetime NOT NULL,
    [SignTotal] decimal(18, 2) NOT NULL,
    [TransferKey] int NOT NULL,
    [ReceiveKey] int NOT NULL,
    [AuditKey] int NOT NULL,
    [StartDate] datetime NOT NULL,
    [OffDate] datetime NOT NULL,
    [IsValid] bit NOT NULL,
    [IsArchive] bit NOT NULL,
    [Summary] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Busi_Contract] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Busi_Customer] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [LegalRepName] nvarchar(max) NULL,
    [IndustryType] tinyint NOT NULL,
    [SecurityDepartment] nvarchar(max) NULL,
    [CustomerType] tinyint NOT NULL,
    [Summary] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [ZipCode] varchar(max) NULL,
    [Email] varchar(max) NULL,
    [Tel] varchar(max) NULL,
    [Fax] varchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    [UserKey] int NOT NULL,
    CONSTRAINT [PK_Busi_Customer] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Busi_InfoSystem] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [CustomerKey] int NOT NULL,
    [BusiSafeLevel] tinyint NOT NULL,
    [SystemSafeLevel] tinyint NOT NULL,
    [ProtectionLevel] tinyint NOT NULL,
    [InfoSystemType] tinyint NOT NULL,
    [Manager] nvarchar(max) NULL,
    [Description] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Busi_InfoSystem] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Busi_InfoSystemEvaluateRecord] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NULL,
    [EvaluateDate] datetime NOT NULL,
    [EvaluateType] tinyint NOT NULL,
    [EvaluateLevel] tinyint NOT NULL,
    [EvaluateContent] nvarchar(max) NULL,
    [Filing] nvarchar(max) NULL,
    [RectifContent] nvarchar(max) NULL,
    [Organization] nvarchar(max) NULL,
    [InfoSystemKey] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Busi_InfoSystemEvaluateRecord] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Busi_LinkMan] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [SexKey] tinyint NOT NULL,
    [Birthday] datetime NOT NULL,
    [Tel] varchar(max) NULL,
    [Phone] varchar(max) NULL,
    [Email] varchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [ZipCode] varchar(max) NULL,
    [QQ] varchar(max) NULL,
    [MSN] varchar(max) NULL,
    [CustomerKey] int NOT NULL,
    [Department] nvarchar(max) NULL,
    [Position] nvarchar(max) NULL,
    [UserKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Busi_LinkMan] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Busi_PlanProject] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [CustomerKey] int NOT NULL,
    [EmployeeKey] int NOT NULL,
    [Manager] nvarchar(max) NULL,
    [ProjectType] tinyint NOT NULL,
    [Summary] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    CONSTRAINT [PK_Busi_PlanProject] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Busi_ProjectPlanFile] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [CustomerKey] int NOT NULL,
    [PlanProjectKey] int NOT NULL,
    [BiddingKey] int NOT NULL,
    [EmployeeKey] int NOT NULL,
    [ReviewStatus] int NOT NULL,
    [Summary] nvarchar(max) NULL,
    [UserKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Busi_ProjectPlanFile] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Busi_TenderInfo] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [TenderCenter] nvarchar(max) NULL,
    [ProxyOran] nvarchar(max) NULL,
    [OffDate] datetime NOT NULL,
    [BidOpenDate] datetime NOT NULL,
    [TenderAddress] nvarchar(max) NULL,
    [PlanProjectKey] int NOT NULL,
    [TenderType] tinyint NOT NULL,
    [TenderStatus] tinyint NOT NULL,
    [TenderTotal] decimal(18, 2) NOT NULL,
    [ContactName] nvarchar(max) NULL,
    [ContactMode] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Busi_TenderInfo] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_Bug] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Title] nvarchar(max) NOT NULL,
    [Description] nvarchar(max) NULL,
    [Recommend] nvarchar(max) NULL,
    [Type] int NOT NULL,
    [Level] int NOT NULL,
    [RepairContent] nvarchar(max) NULL,
    [RepairDate] datetime NOT NULL,
    [RepairUser] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    CONSTRAINT [PK_Com_Bug] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_Icon] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Com_Icon] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_LinkMan] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [SexKey] tinyint NOT NULL,
    [Tel] varchar(max) NULL,
    [Phone] varchar(max) NULL,
    [Email] varchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [ZipCode] varchar(max) NULL,
    [QQ] varchar(max) NULL,
    [MSN] varchar(max) NULL,
    [LinkManType] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_LinkMan] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_MenuRoleMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [MenuKey] int NOT NULL,
    [RoleKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    CONSTRAINT [PK_Com_MenuRoleMapping] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_MenuUserMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_Com_MenuUserMapping] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_News] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [TypeKey] int NOT NULL,
    [Title] nvarchar(max) NOT NULL,
    [Body] nvarchar(max) NOT NULL,
    [Sort] int NOT NULL,
    [IsTopMost] bit NOT NULL,
    [TopMostDate] datetime NULL,
    [RefreshDate] datetime NULL,
    [IsVerified] bit NOT NULL,
    [VerifyDate] datetime NULL,
    [AuthorUser] int NOT NULL,
    [ViewsCount] int NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_News] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_Photo] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [StorageType] int NOT NULL,
    [Uri] nvarchar(max) NULL,
    [UriType] int NOT NULL,
    [BinaryValue] varbinary(max) NOT NULL,
    [VerifyCode] nvarchar(max) NULL,
    [VerifyCodeType] int NOT NULL,
    [FileLength] int NOT NULL,
    [LastWriteTime] datetime NOT NULL,
    [Extension] nvarchar(max) NULL,
    [SrcDescription] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_Photo] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_Placard] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [TypeKey] int NOT NULL,
    [Title] nvarchar(max) NOT NULL,
    [Body] nvarchar(max) NOT NULL,
    [Sort] int NOT NULL,
    [IsTopMost] bit NOT NULL,
    [TopMostDate] datetime NULL,
    [RefreshDate] datetime NULL,
    [IsVerified] bit NOT NULL,
    [VerifyDate] datetime NULL,
    [AuthorUser] int NOT NULL,
    [ViewsCount] int NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_Placard] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_Role] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_Role] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_RolePortalConfig] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [RoleKey] int NOT NULL,
    [Columns] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_RolePortalConfig] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_RolePortletsMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [RoleKey] int NOT NULL,
    [PortletKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    CONSTRAINT [PK_Com_RolePortletsMapping] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_ShortcutMenuRoleMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [RoleKey] int NOT NULL,
    [MenuKey] int NOT NULL,
    [Sort] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_ShortcutMenuRoleMapping] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_ShortcutMenuUserMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [UserKey] int NOT NULL,
    [MenuKey] int NOT NULL,
    [Sort] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_ShortcutMenuUserMapping] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_User] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [LoginCode] varchar(max) NULL,
    [Name] nvarchar(max) NOT NULL,
    [UserGroupKey] int NOT NULL,
    [RoleKey] int NOT NULL,
    [DepartmentKey] int NOT NULL,
    [IsManager] bit NOT NULL,
    [IsValid] bit NOT NULL,
    [LoginDate] datetime NULL,
    [IsLocked] bit NOT NULL,
    [LockDate] datetime NULL,
    [LockUser] int NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_User] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_UserApplyRegister] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [RegisterDate] datetime NOT NULL,
    [EmpKey] int NOT NULL,
    [UserCode] varchar(max) NOT NULL,
    [LoginCode] varchar(max) NULL,
    [Password] nvarchar(max) NOT NULL,
    [UserGroupKey] int NOT NULL,
    [RoleKey] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_UserApplyRegister] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_UserConfig] (
    [ID] int IDENTITY(1,1) NOT NULL,
    CONSTRAINT [PK_Com_UserConfig] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_UserGroup] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_UserGroup] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_UserPortalConfig] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [UserKey] int NOT NULL,
    [Columns] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_UserPortalConfig] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_UserPortletsMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [UserKey] int NOT NULL,
    [PortletKey] int NOT NULL,
    [ColumnIndex] int NOT NULL,
    [Sort] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    CONSTRAINT [PK_Com_UserPortletsMapping] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_UserRetrieve] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [UserKey] int NULL,
    [RetrieveType] tinyint NOT NULL,
    [UserRetrieveType] tinyint NULL,
    [PwdRetrieveType] tinyint NULL,
    [IDcard] varchar(max) NULL,
    [Email] varchar(max) NULL,
    [SubmitUserCode] varchar(max) NULL,
    [Question1] nvarchar(max) NULL,
    [Answer1] nvarchar(max) NULL,
    [Question2] nvarchar(max) NULL,
    [Answer2] nvarchar(max) NULL,
    [Question3] nvarchar(max) NULL,
    [Answer3] nvarchar(max) NULL,
    [SubmitDate] datetime NOT NULL,
    [IsClosed] bit NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_UserRetrieve] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Com_UserRetrieveProgress] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [RetrieveKey] int NOT NULL,
    [ProgressDate] datetime NOT NULL,
    [ProgressUser] int NULL,
    [ResultType] tinyint NOT NULL,
    [PwdProgressType] tinyint NULL,
    [ProgressType] tinyint NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_UserRetrieveProgress] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Com_UserSecInfo] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [UserKey] int NOT NULL,
    [Password] nvarchar(max) NULL,
    [IsNullPwd] bit NOT NULL,
    [IsNeedChangePwd] bit NOT NULL,
    [PwdCreateDate] datetime NULL,
    [PwdCreateUser] int NULL,
    [PwdModifyDate] datetime NULL,
    [PwdModifyUser] int NULL,
    [IsSetPwdProtect] bit NOT NULL,
    [IsSetEmailProtect] bit NOT NULL,
    [IsSetIDcardProtect] bit NOT NULL,
    [IsSetQuestionProtect] bit NOT NULL,
    [Email] varchar(max) NULL,
    [IDcard] varchar(max) NULL,
    [Question1] nvarchar(max) NULL,
    [Answer1] nvarchar(max) NULL,
    [Question2] nvarchar(max) NULL,
    [Answer2] nvarchar(max) NULL,
    [Question3] nvarchar(max) NULL,
    [Answer3] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Com_UserSecInfo] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Emp_Certificate] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [EmpKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [GetDate] datetime NOT NULL,
    [IssuingUnit] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Emp_Certificate] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Emp_Employee] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [UserKey] int NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [LastName] nvarchar(max) NULL,
    [FirstName] nvarchar(max) NULL,
    [SexKey] tinyint NOT NULL,
    [FormerName] nvarchar(max) NULL,
    [PhotoKey] int NULL,
    [PoliticalStatusKey] tinyint NULL,
    [PoliticalStatusDate] datetime NULL,
    [ArchiveUnitName] nvarchar(max) NULL,
    [WorkDate] datetime NULL,
    [PostType] tinyint NULL,
    [PostEntryDate] datetime NULL,
    [PostReportDate] datetime NULL,
    [PostKey] int NOT NULL,
    [PostIntoDate] datetime NULL,
    [IsEmployment] bit NULL,
    [EmploymentDate] datetime NULL,
    [WageBankAccount] nvarchar(max) NULL,
    [WageBankKey] tinyint NULL,
    [MartalStatusKey] tinyint NULL,
    [Birtyday] datetime NULL,
    [Tel] varchar(max) NULL,
    [Phone] varchar(max) NULL,
    [Email] varchar(max) NULL,
    [IDcard] varchar(max) NULL,
    [QQ] varchar(max) NULL,
    [MSN] varchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [ZipCode] varchar(max) NULL,
    [AreaKey] int NULL,
    [ProvinceKey] int NULL,
    [CityKey] int NULL,
    [NationKey] int NULL,
    [HomeAddress] nvarchar(max) NULL,
    [HomeZipCode] varchar(max) NULL,
    [HomeTel] varchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Emp_Employee] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Emp_Experience] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [EmpKey] int NOT NULL,
    [ExperienceType] tinyint NOT NULL,
    [BeginDate] datetime NOT NULL,
    [EndDate] datetime NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Location] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Emp_Experience] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Emp_FamilyMember] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [EmpKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [SexKey] tinyint NOT NULL,
    [FamilyMemberType] tinyint NOT NULL,
    [WorkUnit] nvarchar(max) NULL,
    [Contact] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Emp_FamilyMember] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Emp_Position] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Emp_Position] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_Item] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [UnitKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Process] nvarchar(max) NULL,
    [Result] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_Item] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_LoreDetail] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [MainKey] int NOT NULL,
    [MappingKey] int NOT NULL,
    [Value] sql_variant NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_LoreDetail] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Libs_LoreField] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [DataType] tinyint NOT NULL,
    [IsNullable] bit NOT NULL,
    [ValidType] nvarchar(max) NULL,
    [MaxLength] int NOT NULL,
    [Rows] int NOT NULL,
    [Cols] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_LoreField] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_LoreMaster] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [NodeKey] int NOT NULL,
    [Sort] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_LoreMaster] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_LoreNode] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [TypeKey] int NOT NULL,
    [Sort] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_LoreNode] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_LoreNodeFieldMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [NodeKey] int NOT NULL,
    [MappingNodeKey] int NOT NULL,
    [MappingFieldKey] int NOT NULL,
    [MappingName] nvarchar(max) NULL,
    [FieldType] tinyint NOT NULL,
    [ShowType] tinyint NOT NULL,
    [IsNullable] bit NOT NULL,
    [IsMultiple] bit NOT NULL,
    [Cols] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_LoreNodeFieldMapping] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_LoreType] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Level] tinyint NOT NULL,
    [ParentKey] int NOT NULL,
    [Sort] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_LoreType] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_Tier] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Level] tinyint NOT NULL,
    [ParentKey] int NOT NULL,
    [Sort] int NOT NULL,
    [Flag] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_Tier] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_Trade] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Sort] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_Trade] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_Unit] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [TradeKey] int NOT NULL,
    [TierKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Category] nvarchar(max) NULL,
    [Grade] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Mode] nvarchar(max) NULL,
    [Target] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_Unit] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Libs_WorkInstructionFile] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [TradeKey] int NOT NULL,
    [TierKey] int NOT NULL,
    [Grade] int NOT NULL,
    [FileKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Libs_WorkInstructionFile] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Org_Company] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [CompCode] nvarchar(max) NULL,
    [OrgCode] varchar(max) NULL,
    [CompName] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [CompEngName] nvarchar(max) NULL,
    [LegalPersonKey] int NULL,
    [RegAddr] nvarchar(max) NULL,
    [RegAddrZipCode] varchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [ZipCode] varchar(max) NULL,
    [Email] varchar(max) NULL,
    [Tel] varchar(max) NULL,
    [BusiCretifCode] nvarchar(max) NULL,
    [BusiCretifValidity] datetime NULL,
    [TaxCode] nvarchar(max) NULL,
    [EconomicType] tinyint NOT NULL,
    [EmpCounts] int NULL,
    [TechEmpCounts] int NULL,
    [AssetsTotal] decimal(18, 2) NULL,
    [FixedAssetsTotal] decimal(18, 2) NULL,
    [DebtAssetRatio] decimal(18, 2) NULL,
    [Summary] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Org_Company] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Org_Department] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [Level] tinyint NOT NULL,
    [ParentKey] int NOT NULL,
    [Sort] int NOT NULL,
    [OrganKey] int NOT NULL,
    [LinkManKey] int NOT NULL,
    [HeadEmpKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Org_Department] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Org_DepartmentMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [DeptKey] int NOT NULL,
    [MappingDeptKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    CONSTRAINT [PK_Org_DepartmentMapping] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Org_LegalPerson] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] nvarchar(max) NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [LegalPersonType] tinyint NOT NULL,
    [LegalRepKey] int NULL,
    [Address] nvarchar(max) NULL,
    [ValidityBegin] datetime NULL,
    [ValidityEnd] datetime NULL,
    [RegisterCode] varchar(max) NULL,
    [IssuedOrgan] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Org_LegalPerson] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Org_LegalRep] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Post] nvarchar(max) NULL,
    [AuthorizeOrgan] nvarchar(max) NULL,
    [CretifType] tinyint NULL,
    [CretifCode] nvarchar(max) NULL,
    [Tel] varchar(max) NULL,
    [Phone] varchar(max) NULL,
    [Email] varchar(max) NULL,
    [Address] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Org_LegalRep] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Org_Partition] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [PartType] tinyint NOT NULL,
    [BuildDate] datetime NULL,
    [Address] nvarchar(max) NULL,
    [ZipCode] varchar(max) NULL,
    [Tel] varchar(max) NULL,
    [Email] varchar(max) NULL,
    [LinkManKey] int NULL,
    [Sort] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Org_Partition] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_DocumentFile] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Size] bigint NOT NULL,
    [Body] varbinary(max) NOT NULL,
    [Type] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_DocumentFile] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_DocumentTemplate] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [TemplateFileKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_DocumentTemplate] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_DocumentTemplateFile] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Size] bigint NOT NULL,
    [Body] varbinary(max) NOT NULL,
    [Sort] int NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_DocumentTemplateFile] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_InfoSystemRelation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [RelateSystemKey] int NOT NULL,
    [ObjectTypeKey] int NOT NULL,
    [ObjectKey] int NOT NULL,
    CONSTRAINT [PK_Proj_InfoSystemRelation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_Power] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Description] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_Power] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_Project] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [PlanProjKey] int NOT NULL,
    [ManagerKey] int NOT NULL,
    [BusiMgrKey] int NOT NULL,
    [IsApproval] int NOT NULL,
    [StartDate] datetime NULL,
    [StopDate] datetime NULL,
    [ProgressKey] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [ClosedDetail] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_Project] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_Role] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_Role] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_RolePowerMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [RoleKey] int NOT NULL,
    [PowerKey] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_RolePowerMapping] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STApplicationSystemSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [SystemName] nvarchar(max) NULL,
    [BusinessData] nvarchar(max) NULL,
    [MainPurpose] nvarchar(max) NULL,
    [SoftwareName] nvarchar(max) NULL,
    [MiddlewareName] nvarchar(max) NULL,
    [Developers] nvarchar(max) NULL,
    [csOrbs] nvarchar(max) NULL,
    [DayRunning] nvarchar(max) NULL,
    [UserAmount] nvarchar(max) NULL,
    [ImportanceC] nvarchar(max) NULL,
    [ImportanceI] nvarchar(max) NULL,
    [ImportanceA] nvarchar(max) NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    CONSTRAINT [PK_Proj_STApplicationSystemSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STBusinessDataSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [BusinessDataName] nvarchar(max) NOT NULL,
    [BusinessApplication] nvarchar(max) NOT NULL,
    [DataQuantity] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [DataStorageDev] nvarchar(max) NOT NULL,
    [Status] tinyint NOT NULL,
    [BackupMethod] nvarchar(max) NOT NULL,
    [BackupMode] nvarchar(max) NOT NULL,
    [BackupCycle] nvarchar(max) NOT NULL,
    [OffsiteSave] nvarchar(max) NOT NULL,
    [ImportanceC] nvarchar(max) NOT NULL,
    [ImportanceI] nvarchar(max) NOT NULL,
    [ImportanceA] nvarchar(max) NOT NULL,
    [Remark] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Proj_STBusinessDataSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STEvidenceDocumentSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [DocumentRequire] nvarchar(max) NOT NULL,
    [DocumentName] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    CONSTRAINT [PK_Proj_STEvidenceDocumentSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STInfoSystemSafeManagePersonSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [SystemName] nvarchar(max) NOT NULL,
    [Department] nvarchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [WorkContent] nvarchar(max) NOT NULL,
    [Status] tinyint NOT NULL,
    [Position] nvarchar(max) NOT NULL,
    [Tel] nvarchar(max) NOT NULL,
    [Phone] nvarchar(max) NOT NULL,
    [Email] nvarchar(max) NOT NULL,
    [Remark] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Proj_STInfoSystemSafeManagePersonSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STInfoSystemSafeManageSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [SystemName] nvarchar(max) NULL,
    [ProtectionLevel] nvarchar(max) NULL,
    [BusiSafeLevel] nvarchar(max) NULL,
    [SystemSafeLevel] nvarchar(max) NULL,
    [SystemSafeManageDeptBuild] nvarchar(max) NULL,
    [SystemSafeManageDeptOperation] nvarchar(max) NULL,
    [SystemSafeManageDeptUser] nvarchar(max) NULL,
    [SystemServiceRange] nvarchar(max) NULL,
    [ContainChildSystem] nvarchar(max) NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    CONSTRAINT [PK_Proj_STInfoSystemSafeManageSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STManageDocumentSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [DocumentName] nvarchar(max) NULL,
    [Remark] nvarchar(max) NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    CONSTRAINT [PK_Proj_STManageDocumentSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STNetDevSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [NetDevName] nvarchar(max) NOT NULL,
    [Type] nvarchar(max) NOT NULL,
    [IP] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [MainPurpose] nvarchar(max) NOT NULL,
    [Status] tinyint NOT NULL,
    [BelongtoNetRegion] nvarchar(max) NOT NULL,
    [Management] nvarchar(max) NOT NULL,
    [PhysicalLocation] nvarchar(max) NOT NULL,
    [IsHotBackup] nvarchar(max) NOT NULL,
    [ImportanceC] nvarchar(max) NOT NULL,
    [ImportanceI] nvarchar(max) NOT NULL,
    [ImportanceA] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Proj_STNetDevSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STNetRegionBoundarySituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [RegionName] nvarchar(max) NOT NULL,
    [BoundaryDevName] nvarchar(max) NOT NULL,
    [BoundaryDevIP] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [ConnectedNetRegion] nvarchar(max) NOT NULL,
    [Status] tinyint NOT NULL,
    [ConnectedLineType] nvarchar(max) NOT NULL,
    [LineBandwidth] nvarchar(max) NOT NULL,
    [Remark] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Proj_STNetRegionBoundarySituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STNetSafeDevSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [NetDevName] nvarchar(max) NULL,
    [Type] nvarchar(max) NULL,
    [IP] nvarchar(max) NULL,
    [MainPurpose] nvarchar(max) NULL,
    [BelongtoNetRegion] nvarchar(max) NULL,
    [Management] nvarchar(max) NULL,
    [PhysicalLocation] nvarchar(max) NULL,
    [IsHotBackup] nvarchar(max) NULL,
    [ImportanceC] nvarchar(max) NULL,
    [ImportanceI] nvarchar(max) NULL,
    [ImportanceA] nvarchar(max) NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    CONSTRAINT [PK_Proj_STNetSafeDevSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STNetStructureSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [NetRegionName] nvarchar(max) NOT NULL,
    [MainFunction] nvarchar(max) NOT NULL,
    [IpRange] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [ServerQuantity] nvarchar(max) NOT NULL,
    [Status] tinyint NOT NULL,
    [TerminalQuantity] nvarchar(max) NOT NULL,
    [ConnectedNetRegion] nvarchar(max) NOT NULL,
    [InterconnectionDev] nvarchar(max) NOT NULL,
    [ManageDept] nvarchar(max) NOT NULL,
    [Remark] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Proj_STNetStructureSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STNetTopology] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [NetName] nvarchar(max) NULL,
    [Remark] nvarchar(max) NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    CONSTRAINT [PK_Proj_STNetTopology] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STPhysicalEnvironmentSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Location] nvarchar(max) NOT NULL,
    [RelateSystem] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    CONSTRAINT [PK_Proj_STPhysicalEnvironmentSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STRecordDocumentSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [DocumentRequire] nvarchar(max) NOT NULL,
    [DocumentName] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    CONSTRAINT [PK_Proj_STRecordDocumentSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STServerDevSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [ServerDevName] nvarchar(max) NOT NULL,
    [Type] nvarchar(max) NOT NULL,
    [IP] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [SystemVersion] nvarchar(max) NOT NULL,
    [Status] tinyint NOT NULL,
    [DataBaseVersion] nvarchar(max) NOT NULL,
    [BusinessApplication] nvarchar(max) NOT NULL,
    [BusinessData] nvarchar(max) NOT NULL,
    [PhysicalLocation] nvarchar(max) NOT NULL,
    [BelongtoNetRegion] nvarchar(max) NOT NULL,
    [IsHotBackup] nvarchar(max) NOT NULL,
    [ImportanceC] nvarchar(max) NOT NULL,
    [ImportanceI] nvarchar(max) NOT NULL,
    [ImportanceA] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Proj_STServerDevSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STTerminalDevSituation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [TerminalDevName] nvarchar(max) NOT NULL,
    [Type] nvarchar(max) NOT NULL,
    [IP] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [OperatingSystem] nvarchar(max) NOT NULL,
    [Status] tinyint NOT NULL,
    [MainPurpose] nvarchar(max) NOT NULL,
    [PhysicalLocation] nvarchar(max) NOT NULL,
    [BelongtoNetRegion] nvarchar(max) NOT NULL,
    [ImportanceC] nvarchar(max) NOT NULL,
    [ImportanceI] nvarchar(max) NOT NULL,
    [ImportanceA] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Proj_STTerminalDevSituation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_STUnitBaseInfo] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [UnitFullName] nvarchar(max) NOT NULL,
    [SuperiorDept] nvarchar(max) NOT NULL,
    [Flag] tinyint NOT NULL,
    [UnitSummary] nvarchar(max) NOT NULL,
    [Status] tinyint NOT NULL,
    [UnitAddress] nvarchar(max) NOT NULL,
    [UnitWebSite] nvarchar(max) NOT NULL,
    [ZipCode] nchar(6) NOT NULL,
    [ResponsibleDept] nvarchar(max) NOT NULL,
    [OfficeAddress] nvarchar(max) NOT NULL,
    [UnitMgr] nvarchar(max) NOT NULL,
    [UnitMgrPosition] nvarchar(max) NOT NULL,
    [UnitMgrTel] nvarchar(max) NOT NULL,
    [UnitMgrPhone] nvarchar(max) NOT NULL,
    [InfoMgr] nvarchar(max) NOT NULL,
    [InfoMgrPosition] nvarchar(max) NOT NULL,
    [InfoMgrTel] nvarchar(max) NOT NULL,
    [InfoMgrPhone] nvarchar(max) NOT NULL,
    [ResponsibleDeptSummary] nvarchar(max) NOT NULL,
    [DeptMgr] nvarchar(max) NOT NULL,
    [DeptMgrTel] nvarchar(max) NOT NULL,
    [DeptMgrPhone] nvarchar(max) NOT NULL,
    [DeptMgrEmail] nvarchar(max) NOT NULL,
    [WorkMgr] nvarchar(max) NOT NULL,
    [WorkMgrTel] nvarchar(max) NOT NULL,
    [WorkMgrPhone] nvarchar(max) NOT NULL,
    [WorkMgrEmail] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Proj_STUnitBaseInfo] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProject] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ProjectKey] int NOT NULL,
    [TypeKey] int NOT NULL,
    [StartDate] datetime NULL,
    [StopDate] datetime NULL,
    [StageType] tinyint NOT NULL,
    [ProgressKey] int NOT NULL,
    [ClosedDetail] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProject] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectProblem] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [SystemKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Value] float NOT NULL,
    [InstrKey] int NOT NULL,
    [TierKey] int NOT NULL,
    CONSTRAINT [PK_Proj_SubProjectProblem] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectProblemPropertyMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [ProblemKey] int NOT NULL,
    [PropertyKey] int NOT NULL,
    CONSTRAINT [PK_Proj_SubProjectProblemPropertyMapping] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectProblemPropertyThreatenMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [MappingKey] int NOT NULL,
    [ThreatenKey] int NOT NULL,
    CONSTRAINT [PK_Proj_SubProjectProblemPropertyThreatenMapping] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectProperty] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [SystemKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ImportanceC] float NOT NULL,
    [ImportanceI] float NOT NULL,
    [ImportanceA] float NOT NULL,
    CONSTRAINT [PK_Proj_SubProjectProperty] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectRectiRecord] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjKey] int NOT NULL,
    [MainKey] int NOT NULL,
    [RowIndex] int NOT NULL,
    [Content] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProjectRectiRecord] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectRectiTemplate] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [TemplateKey] int NOT NULL,
    [TypeKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Description] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProjectRectiTemplate] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectRectiTemplateMappingDetail] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Title] nvarchar(max) NOT NULL,
    [Description] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProjectRectiTemplateMappingDetail] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectRectiTemplateMappingMaster] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [MasterKey] int NOT NULL,
    [Title] nvarchar(max) NOT NULL,
    [TemplateType] tinyint NOT NULL,
    [TypeKey] tinyint NOT NULL,
    [Description] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProjectRectiTemplateMappingMaster] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectReport] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [SystemKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ReportCode] nvarchar(max) NULL,
    [DocumentCode] nvarchar(max) NULL,
    [DocumentFileKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProjectReport] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectRoleEmployeeMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectRoleMappingKey] int NOT NULL,
    [EmployeeKey] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProjectRoleEmployeeMapping] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectRoleMapping] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [RoleKey] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProjectRoleMapping] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectSelectObject] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [TierKey] int NOT NULL,
    [ObjectTypeKey] int NOT NULL,
    [ObjectKey] int NOT NULL,
    CONSTRAINT [PK_Proj_SubProjectSelectObject] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectSolution] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [DocumentCode] nvarchar(max) NULL,
    [DocumentFileKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProjectSolution] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_SubProjectWorkInstruction] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [SubProjectKey] int NOT NULL,
    [TierKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ObjectName] nvarchar(max) NULL,
    [RelationSystemKey] int NOT NULL,
    [ObjectTypeKey] int NOT NULL,
    [ObjectKey] int NOT NULL,
    [DocumentFileKey] int NOT NULL,
    [RecordFileKey] int NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_SubProjectWorkInstruction] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_WorkInstrItem] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [UnitKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Process] nvarchar(max) NULL,
    [Result] nvarchar(max) NULL,
    [Scene] nvarchar(max) NULL,
    [Accord] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_WorkInstrItem] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Proj_WorkInstrUnit] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [InstrKey] int NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Category] nvarchar(max) NULL,
    [Grade] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Mode] nvarchar(max) NULL,
    [Target] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Proj_WorkInstrUnit] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_City] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] varchar(max) NOT NULL,
    [ProvinceKey] varchar(max) NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Sys_City] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_Config] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Key] varchar(max) NOT NULL,
    [Value] nvarchar(max) NULL,
    [Name] nvarchar(max) NOT NULL,
    [Description] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_Config] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Sys_Country] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] varchar(max) NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Sort] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_Country] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_DataDictDetail] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [MainKey] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Key] tinyint NOT NULL,
    [Value] nvarchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Label] nvarchar(max) NULL,
    [IntValue] tinyint NOT NULL,
    [Value1] nvarchar(max) NULL,
    [Value2] nvarchar(max) NULL,
    [Value3] nvarchar(max) NULL,
    [Value4] nvarchar(max) NULL,
    [Value5] nvarchar(max) NULL,
    [Value6] nvarchar(max) NULL,
    [IsFrozen] bit NOT NULL,
    [Description] nvarchar(max) NOT NULL,
    [Summary] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_DataDictDetail] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Sys_DataDictMaster] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Description] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_DataDictMaster] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_Log] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Title] nvarchar(max) NOT NULL,
    [Message] nvarchar(max) NOT NULL,
    [StackTrace] nvarchar(max) NULL,
    [ProcessID] int NULL,
    [ProcessName] nvarchar(max) NULL,
    [ThreadID] int NULL,
    [ThreadName] nvarchar(max) NULL,
    [ActivityID] int NULL,
    [ActivityName] nvarchar(max) NULL,
    [SessionName] nvarchar(max) NULL,
    [ErrorMessage] nvarchar(max) NULL,
    [EventID] int NULL,
    [Level] tinyint NOT NULL,
    [AppDomainName] nvarchar(max) NULL,
    [Priority] tinyint NOT NULL,
    [RelatedActivityId] int NULL,
    [Severity] tinyint NOT NULL,
    [TimeStamp] datetime NULL,
    [TypeKey] int NULL,
    [ExtendedProperties] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_Log] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_LogLevel] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [Enum] nvarchar(max) NOT NULL,
    [Level] tinyint NOT NULL,
    [Description] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_LogLevel] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_LogonConfig] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Key] varchar(max) NOT NULL,
    [Value] nvarchar(max) NULL,
    [Name] nvarchar(max) NOT NULL,
    [Description] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_LogonConfig] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Sys_Menu] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [NavigateUrl] nvarchar(max) NULL,
    [IconKey] int NOT NULL,
    [LayoutType] tinyint NOT NULL,
    [Level] tinyint NOT NULL,
    [ParentKey] int NOT NULL,
    [Sort] int NOT NULL,
    [Target] nvarchar(max) NULL,
    [Summary] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_Menu] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_Nation] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    [ShortName] nvarchar(max) NULL,
    [Sort] int NOT NULL,
    [Description] nvarchar(max) NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_Nation] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_Portlets] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] int NOT NULL,
    [Title] nvarchar(max) NOT NULL,
    [IconKey] int NOT NULL,
    [Href] nvarchar(max) NULL,
    [Height] nvarchar(max) NULL,
    [Iniframe] bit NOT NULL,
    [Description] nvarchar(max) NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Sys_Portlets] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_Province] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Key] varchar(max) NOT NULL,
    [CountryKey] varchar(max) NULL,
    [Code] varchar(max) NOT NULL,
    [Name] nvarchar(max) NOT NULL,
    CONSTRAINT [PK_Sys_Province] PRIMARY KEY ([Key])
)
GO

CREATE TABLE [dbo].[Sys_ShortcutMenu] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [MenuKey] int NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    CONSTRAINT [PK_Sys_ShortcutMenu] PRIMARY KEY ([ID])
)
GO

CREATE TABLE [dbo].[Tmpt_Table] (
    [ID] int IDENTITY(1,1) NOT NULL,
    [Type] tinyint NOT NULL,
    [Flag] tinyint NOT NULL,
    [Status] tinyint NOT NULL,
    [CreateDate] datetime NOT NULL,
    [CreateUser] int NOT NULL,
    [ModifyDate] datetime NOT NULL,
    [ModifyUser] int NOT NULL,
    [Remark] nvarchar(max) NULL,
    CONSTRAINT [PK_Tmpt_Table] PRIMARY KEY ([ID])
)
GO

-- SysMenuView: the Sys_Menu columns; RoleMenuDal filters it by role through Com_MenuRoleMapping.
CREATE VIEW [dbo].[Sys_MenuView] AS
SELECT [ID], [Key], [Code], [Name], [NavigateUrl], [IconKey], [LayoutType], [Level], [ParentKey], [Sort], [Target], [Summary]
FROM [dbo].[Sys_Menu]
GO
