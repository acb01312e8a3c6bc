-- SQLite schema of the framework's own tables (Valtevel persistent classes), for a local database.
-- Read off the [DbTable]/[DbColumn]/[DbReference]/[DbList] attributes of the model classes.

CREATE TABLE IF NOT EXISTS [Applications] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Version] TEXT,
  [Type] TEXT,
  [IsOnline] BOOLEAN,
  [IsUniqueUser] BOOLEAN,
  [Ip] TEXT,
  [Port] INTEGER,
  [userId] INTEGER
);
CREATE TABLE IF NOT EXISTS [ApplicationServices] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [DataManagerName] TEXT,
  [SleepTime] INTEGER,
  [IsOnline] BOOLEAN,
  [IsRequired] BOOLEAN,
  [IsEnabled] BOOLEAN,
  [appId] INTEGER,
  [serviceId] INTEGER
);
CREATE TABLE IF NOT EXISTS [ApplicationServiceVars] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Shortname] TEXT,
  [StrValue] TEXT,
  [IntVar] INTEGER,
  [DateVar] DATETIME,
  [serviceId] INTEGER
);
CREATE TABLE IF NOT EXISTS [CfgDatabases] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Host] TEXT,
  [Catalog] TEXT,
  [UseSqlAuth] BOOLEAN,
  [Username] TEXT,
  [Password] TEXT,
  [IsEnabled] BOOLEAN,
  [systemId] INTEGER
);
CREATE TABLE IF NOT EXISTS [CfgDatabaseSystems] (
  [Id] INTEGER,
  [Name] TEXT,
  [ClassName] TEXT,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [CfgDbClasses] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AssemblyName] TEXT,
  [TypeName] TEXT,
  [Name] TEXT,
  [databaseId] INTEGER
);
CREATE TABLE IF NOT EXISTS [CfgDbClassProps] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [PanType] TEXT,
  [SqlType] TEXT,
  [Length] INTEGER,
  [IsNullable] BOOLEAN,
  [Default] TEXT,
  [RefField] TEXT,
  [RefType] TEXT,
  [Sort] INTEGER,
  [dbClassId] INTEGER
);
CREATE TABLE IF NOT EXISTS [CfgGlobals] (
  [Id] INTEGER,
  [AppPort] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [CfgProperties] (
  [UserId] INTEGER,
  [Type] TEXT,
  [Category] TEXT,
  [Ident] TEXT,
  [value] TEXT,
  [MayOverride] BOOLEAN,
  [OrganisationId] INTEGER,
  PRIMARY KEY ([UserId], [Type], [Category], [Ident], [OrganisationId])
);
CREATE TABLE IF NOT EXISTS [CfgSchedules] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LastDate] DATETIME,
  [NextDate] DATETIME,
  [Minute] INTEGER,
  [Hour] INTEGER,
  [Weekdays] INTEGER,
  [Monthly] BOOLEAN,
  [MonthDay] INTEGER
);
CREATE TABLE IF NOT EXISTS [Countries] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Shortname] TEXT,
  [Iso2] TEXT,
  [Name] TEXT
);
CREATE TABLE IF NOT EXISTS [DataExports] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Assembly] TEXT,
  [Classname] TEXT,
  [Filter] TEXT,
  [IsEntity] BOOLEAN,
  [Code] TEXT,
  [IsDeleted] BOOLEAN,
  [DataExportTypeId] INTEGER,
  [CfgDatabaseId] INTEGER
);
CREATE TABLE IF NOT EXISTS [DataExportTypes] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [FileExtension] TEXT
);
CREATE TABLE IF NOT EXISTS [DEC_DataExchangeProperties] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Sort] INTEGER,
  [PropertyKey] TEXT,
  [ColumnName] TEXT,
  [DefaultValue] TEXT,
  [IsPrimaryKey] BOOLEAN,
  [IsForeignKey] BOOLEAN,
  [SkipImport] BOOLEAN,
  [SkipExport] BOOLEAN,
  [IsVirtual] BOOLEAN,
  [SetNullIfEmpty] BOOLEAN,
  [Translate] BOOLEAN,
  [exchangeId] INTEGER
);
CREATE TABLE IF NOT EXISTS [DEC_DataExchanges] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [ObjectType] TEXT,
  [AssemblyName] TEXT,
  [DataManagerName] TEXT,
  [SqlFilter] TEXT
);
CREATE TABLE IF NOT EXISTS [DEC_DataInterfaces] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TypeId] INTEGER,
  [Name] TEXT,
  [exchangeId] INTEGER
);
CREATE TABLE IF NOT EXISTS [DynDataTypes] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT
);
CREATE TABLE IF NOT EXISTS [DynProperties] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Length] TEXT,
  [IsPrimaryKey] BOOLEAN,
  [IsNullable] BOOLEAN,
  [DefaultValue] TEXT,
  [IsCreated] BOOLEAN,
  [AddToDataGrid] BOOLEAN,
  [DynTableId] INTEGER,
  [DynDataTypeId] INTEGER
);
CREATE TABLE IF NOT EXISTS [DynTables] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [dataManager] TEXT,
  [Classname] TEXT,
  [TableName] TEXT,
  [IsCreated] BOOLEAN,
  [IsDeleted] BOOLEAN,
  [AddToDataGrid] BOOLEAN
);
CREATE TABLE IF NOT EXISTS [EmailAttachments] (
  [Index] INTEGER,
  [Filename] TEXT,
  [AsFilename] TEXT,
  [emailId] INTEGER,
  [fileId] INTEGER,
  PRIMARY KEY ([Index], [emailId])
);
CREATE TABLE IF NOT EXISTS [Emails] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [StatusId] TEXT,
  [StatusText] TEXT,
  [CreateDate] DATETIME,
  [SentDate] DATETIME,
  [Sender] TEXT,
  [SenderName] TEXT,
  [Receiver] TEXT,
  [Cc] TEXT,
  [Bcc] TEXT,
  [ReplyTo] TEXT,
  [Subject] TEXT,
  [Body] TEXT,
  [userId] INTEGER
);
CREATE TABLE IF NOT EXISTS [FieldLogEntrys] (
  [Id] INTEGER,
  [LogDate] DATETIME,
  [Query] TEXT,
  [Duration] INTEGER,
  [FieldLogTypeId] INTEGER,
  [ReferenceFieldId] INTEGER,
  [TableId] INTEGER,
  [UserId] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [FieldLogTypes] (
  [Id] INTEGER,
  [Name] TEXT,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [FS_Directories] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TreePath] TEXT,
  [Name] TEXT,
  [Image] TEXT,
  [FileCount] INTEGER,
  [parentId] INTEGER,
  [organisationId] INTEGER
);
CREATE TABLE IF NOT EXISTS [FS_Files] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Ident] TEXT,
  [Created] DATETIME,
  [Revision] INTEGER,
  [Pos] INTEGER,
  [IsDeleted] BOOLEAN,
  [IsDefault] BOOLEAN,
  [path] TEXT,
  [Content] BLOB,
  [IsVirtual] BOOLEAN,
  [Modified] DATETIME,
  [directoryId] INTEGER,
  [fileTypeId] INTEGER,
  [createdById] INTEGER,
  [ownerId] INTEGER,
  [modifiedById] INTEGER,
  [organisationId] INTEGER
);
CREATE TABLE IF NOT EXISTS [FS_FileTypes] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Shortname] TEXT,
  [Name] TEXT
);
CREATE TABLE IF NOT EXISTS [HttpCheckPageParams] (
  [Name] TEXT,
  [Value] TEXT,
  [pageId] INTEGER,
  PRIMARY KEY ([Name], [pageId])
);
CREATE TABLE IF NOT EXISTS [HttpCheckPages] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Url] TEXT,
  [WaitTime] INTEGER,
  [IsOkay] BOOLEAN,
  [successPageId] INTEGER,
  [errorPageId] INTEGER
);
CREATE TABLE IF NOT EXISTS [HttpCheckPageValidations] (
  [Name] TEXT,
  [Method] TEXT,
  [Param] TEXT,
  [ErrorMsg] TEXT,
  [pageId] INTEGER,
  PRIMARY KEY ([Name], [pageId])
);
CREATE TABLE IF NOT EXISTS [HttpCheckPageVariables] (
  [Name] TEXT,
  [Regex] TEXT,
  [pageId] INTEGER,
  PRIMARY KEY ([Name], [pageId])
);
CREATE TABLE IF NOT EXISTS [HttpChecks] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Enabled] BOOLEAN,
  [IsOkay] BOOLEAN,
  [pageId] INTEGER,
  [errorGroupId] INTEGER,
  [successGroupId] INTEGER
);
CREATE TABLE IF NOT EXISTS [Languages] (
  [Id] INTEGER,
  [Iso2] TEXT,
  [Name] TEXT,
  [IsActive] BOOLEAN,
  [DateFormat] TEXT,
  [DateTimeFormat] TEXT,
  [IsMaster] BOOLEAN,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [Libraries] (
  [Title] TEXT,
  [Description] TEXT,
  [MasterVersion] INTEGER,
  [MajorVersion] INTEGER,
  [MinorVersion] INTEGER,
  [Updated] BOOLEAN,
  [IsManaged] BOOLEAN,
  [InstallerAssembly] TEXT,
  [InstallerClass] TEXT,
  PRIMARY KEY ([Title])
);
CREATE TABLE IF NOT EXISTS [LibraryPackages] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Version] TEXT,
  [WhatsNew] TEXT,
  [DeploymentDate] DATETIME,
  [IsActive] BOOLEAN,
  [FileId] INTEGER,
  [library] INTEGER
);
CREATE TABLE IF NOT EXISTS [LogEntries] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Category] TEXT,
  [DateTime] DATETIME,
  [Level] INTEGER,
  [Message] TEXT,
  [userId] INTEGER,
  [applicationId] INTEGER
);
CREATE TABLE IF NOT EXISTS [Members] (
  [Id] INTEGER,
  [Name] TEXT,
  [Summary] TEXT,
  [Returns] TEXT,
  [Example] TEXT,
  [Remarks] TEXT,
  [Invokable] BOOLEAN,
  [TypeId] INTEGER,
  [ParentId] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [Messages] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Title] TEXT,
  [Content] TEXT,
  [CreateDate] DATETIME,
  [userId] INTEGER,
  [DirectoryId] INTEGER
);
CREATE TABLE IF NOT EXISTS [ModuleRoles] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Ident] TEXT,
  [Category] TEXT,
  [Name] TEXT,
  [SetByDefault] BOOLEAN,
  [moduleId] INTEGER
);
CREATE TABLE IF NOT EXISTS [Modules] (
  [Id] INTEGER,
  [DefaultFolder] TEXT,
  [Name] TEXT,
  [Assembly] TEXT,
  [ModuleForm] TEXT,
  [DataManagerName] TEXT,
  [IsEnabled] BOOLEAN,
  [parentId] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [NotificationGroup2Recipients] (
  [recipientId] INTEGER,
  [groupId] INTEGER,
  PRIMARY KEY ([recipientId], [groupId])
);
CREATE TABLE IF NOT EXISTS [NotificationGroups] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT
);
CREATE TABLE IF NOT EXISTS [NotificationRecipients] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Type] TEXT,
  [Param] TEXT
);
CREATE TABLE IF NOT EXISTS [ObjectLocks] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LockDate] DATETIME,
  [LockUntil] DATETIME,
  [ObjDataManager] TEXT,
  [ObjType] TEXT,
  [ObjPk] TEXT,
  [UserId] INTEGER,
  [ApplicationId] INTEGER
);
CREATE TABLE IF NOT EXISTS [Organisations] (
  [Id] INTEGER,
  [Shortname] TEXT,
  [Name] TEXT,
  [parentId] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [Parameters] (
  [Id] INTEGER,
  [Name] TEXT,
  [Description] TEXT,
  [MethodId] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [ReferenceFields] (
  [Id] INTEGER,
  [Name] TEXT,
  [TableId] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [RevisionObjects] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [RevisionNo] INTEGER,
  [RevisionDate] DATETIME,
  [ObjDataManager] TEXT,
  [ObjType] TEXT,
  [ObjPK] TEXT,
  [UserAction] TEXT,
  [Changes] TEXT,
  [userId] INTEGER,
  [transactionId] INTEGER
);
CREATE TABLE IF NOT EXISTS [RevisionTransactions] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [RevisionDate] DATETIME,
  [Remark] TEXT,
  [ParentId] INTEGER,
  [userId] INTEGER
);
CREATE TABLE IF NOT EXISTS [Roles] (
  [Id] INTEGER,
  [Category] TEXT,
  [Name] TEXT,
  [Description] TEXT,
  [IsDefault] BOOLEAN,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [searchclasses] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [TypeName] TEXT,
  [AssemblyName] TEXT
);
CREATE TABLE IF NOT EXISTS [searchclasssetting2databases] (
  [searchClassSettingId] INTEGER,
  [cfgDatabaseId] INTEGER,
  PRIMARY KEY ([searchClassSettingId], [cfgDatabaseId])
);
CREATE TABLE IF NOT EXISTS [searchclasssettings] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AllowIndexing] BOOLEAN,
  [searchJobId] INTEGER,
  [searchClassId] INTEGER
);
CREATE TABLE IF NOT EXISTS [searchentries] (
  [Id] INTEGER,
  [ObjectType] TEXT,
  [PrimaryQuery] TEXT,
  [DataManagerName] TEXT,
  [AssemblyName] TEXT,
  [parentId] INTEGER,
  [rootId] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [searchequivalencealgorithms] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Algorithm] TEXT
);
CREATE TABLE IF NOT EXISTS [searchjobs] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Interval] INTEGER,
  [NextExecution] DATETIME,
  [CreateDate] DATETIME,
  [IsIncremental] BOOLEAN,
  [createdBy] INTEGER,
  [searchEquivalenceAlgorithmId] INTEGER
);
CREATE TABLE IF NOT EXISTS [searchkeys] (
  [Id] INTEGER,
  [Ident] TEXT,
  [PropertyName] TEXT,
  [Weight] INTEGER,
  [EquivalenceClass] TEXT,
  [entryId] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [searchproperties] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [PanType] TEXT,
  [SqlType] TEXT,
  [RefField] TEXT,
  [RefType] TEXT,
  [IsPrimaryKey] BOOLEAN,
  [searchClassId] INTEGER
);
CREATE TABLE IF NOT EXISTS [searchpropertysettings] (
  [AllowIndexing] BOOLEAN,
  [searchClassSettingId] INTEGER,
  [searchPropertyId] INTEGER,
  PRIMARY KEY ([searchClassSettingId], [searchPropertyId])
);
CREATE TABLE IF NOT EXISTS [Services] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [Assembly] TEXT,
  [Class] TEXT
);
CREATE TABLE IF NOT EXISTS [Sessions] (
  [Id] TEXT,
  [LastChange] DATETIME,
  [UserId] INTEGER,
  [UserDataManager] TEXT,
  [UserType] TEXT,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [similarities] (
  [memberId] INTEGER,
  [similarToId] INTEGER,
  PRIMARY KEY ([memberId], [similarToId])
);
CREATE TABLE IF NOT EXISTS [SqlFilters] (
  [Id] INTEGER,
  [Name] TEXT,
  [PersistentType] TEXT,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [SqlPerformance] (
  [Id] INTEGER,
  [Timestmp] INTEGER,
  [System] TEXT,
  [dataManager] TEXT,
  [SqlQuery] TEXT,
  [Duration] INTEGER,
  [Category] TEXT,
  [RedoDuration] INTEGER,
  [CallStack] TEXT,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [ToDo] (
  [Id] INTEGER,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [Translations] (
  [LanguageId] INTEGER,
  [Category] TEXT,
  [Shortname] TEXT,
  [Value] TEXT,
  [IsNew] BOOLEAN,
  [IsDeleted] BOOLEAN,
  [LastCall] DATETIME,
  PRIMARY KEY ([LanguageId], [Category], [Shortname])
);
CREATE TABLE IF NOT EXISTS [Types] (
  [Id] INTEGER,
  [Name] TEXT,
  PRIMARY KEY ([Id])
);
CREATE TABLE IF NOT EXISTS [User2Roles] (
  [UserId] INTEGER,
  [RoleId] INTEGER,
  PRIMARY KEY ([UserId], [RoleId])
);
CREATE TABLE IF NOT EXISTS [UserMessages] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [IsRead] BOOLEAN,
  [IsDeleted] BOOLEAN,
  [IsMarked] BOOLEAN,
  [userId] INTEGER,
  [messageId] INTEGER
);
CREATE TABLE IF NOT EXISTS [UserModule2ModuleRoles] (
  [userModuleId] INTEGER,
  [ModuleRoleId] INTEGER,
  PRIMARY KEY ([userModuleId], [ModuleRoleId])
);
CREATE TABLE IF NOT EXISTS [UserModuleRoles] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [IsSet] BOOLEAN,
  [userModuleId] INTEGER,
  [roleId] INTEGER
);
CREATE TABLE IF NOT EXISTS [UserModules] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Folder] TEXT,
  [Name] TEXT,
  [Sorting] INTEGER,
  [Version] TEXT,
  [AccessLevel] INTEGER,
  [Enabled] BOOLEAN,
  [HadErrorAtLastStart] BOOLEAN,
  [StartupTime] INTEGER,
  [FavPos] INTEGER,
  [userId] INTEGER,
  [ModuleId] INTEGER
);
CREATE TABLE IF NOT EXISTS [Users] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Username] TEXT,
  [Password] TEXT,
  [Email] TEXT,
  [Firstname] TEXT,
  [Lastname] TEXT,
  [IsAdmin] BOOLEAN,
  [IsEmailAdmin] BOOLEAN,
  [DefaultPrinter] TEXT,
  [IsDisabled] BOOLEAN,
  [IsOnline] BOOLEAN,
  [Shortname] TEXT,
  [languageId] INTEGER,
  [organisationId] INTEGER
);
CREATE TABLE IF NOT EXISTS [UserWidgets] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [IsActive] BOOLEAN,
  [Position] INTEGER,
  [Width] INTEGER,
  [Height] INTEGER,
  [IsFlowBreak] BOOLEAN,
  [userId] INTEGER,
  [widgetId] INTEGER
);
CREATE TABLE IF NOT EXISTS [Widgets] (
  [Id] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Name] TEXT,
  [DisplayName] TEXT,
  [ImageName] TEXT,
  [moduleId] INTEGER
);
CREATE TABLE IF NOT EXISTS [WinService] (
  [Name] TEXT,
  PRIMARY KEY ([Name])
);
