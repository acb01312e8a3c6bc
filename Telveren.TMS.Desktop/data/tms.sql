-- tms.db: the program's database (Program.Db, DataManager "TMS", also Globals.DataManager).
-- Written from the entities' [DbTable]/[DbColumn]/[DbReference] attributes. The tables that
-- Program.UpdateUserDatabase creates (BluetoothAdapter, Scheduler, SchedulerAppointmentEntries) are not repeated here.
-- The build makes tms.db from this file with sqlite3 (see TMS.csproj).

-- Model.Config / Configurator: key/value settings (languageKey, DB-Version).
CREATE TABLE `Config` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `key` TEXT NOT NULL UNIQUE, `value` TEXT);
INSERT INTO `Config` (`key`, `value`) VALUES ('DB-Version', '1');

-- Valtevel: CfgProperty (user settings, thresholds of Constants), User, Language, Translation.
CREATE TABLE `CfgProperties` (`userId` INTEGER NOT NULL, `type` TEXT NOT NULL, `category` TEXT NOT NULL, `ident` TEXT NOT NULL,
  `value` TEXT, `mayOverride` BOOLEAN NOT NULL DEFAULT 0, `organisationId` INTEGER NOT NULL DEFAULT -1,
  PRIMARY KEY (`userId`, `type`, `category`, `ident`, `organisationId`));
CREATE TABLE `Users` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `languageId` INTEGER, `organisationId` INTEGER, `username` TEXT,
  `password` TEXT, `email` TEXT, `firstname` TEXT, `lastname` TEXT, `isAdmin` BOOLEAN NOT NULL DEFAULT 0,
  `isEmailAdmin` BOOLEAN NOT NULL DEFAULT 0, `defaultPrinter` TEXT, `isDisabled` BOOLEAN NOT NULL DEFAULT 0,
  `isOnline` BOOLEAN NOT NULL DEFAULT 0, `shortname` TEXT);
-- User.Roles, read whenever a module refreshes the user with its lists.
CREATE TABLE `Roles` (`id` INTEGER PRIMARY KEY, `category` TEXT, `name` TEXT, `description` TEXT, `isDefault` BOOLEAN);
CREATE TABLE `User2Roles` (`userId` INTEGER, `roleId` INTEGER, PRIMARY KEY (`userId`, `roleId`));
-- Valtevel.Program looks the user up by name and gives it a UserModule per module.
CREATE TABLE `Applications` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `name` TEXT, `version` TEXT, `type` TEXT, `isOnline` BOOLEAN,
  `isUniqueUser` BOOLEAN, `ip` TEXT, `port` INTEGER, `userId` INTEGER);
CREATE TABLE `ApplicationServices` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `name` TEXT, `dataManagerName` TEXT, `sleepTime` INTEGER,
  `isOnline` BOOLEAN, `isRequired` BOOLEAN, `isEnabled` BOOLEAN, `appId` INTEGER, `serviceId` INTEGER);
CREATE TABLE `Modules` (`id` INTEGER PRIMARY KEY, `parentId` INTEGER, `defaultFolder` TEXT, `name` TEXT, `assembly` TEXT,
  `moduleForm` TEXT, `dataManagerName` TEXT, `isEnabled` BOOLEAN NOT NULL DEFAULT 1);
CREATE TABLE `UserModules` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `userId` INTEGER, `moduleId` INTEGER, `folder` TEXT, `name` TEXT,
  `sorting` INTEGER NOT NULL DEFAULT 0, `version` TEXT, `accessLevel` INTEGER, `enabled` BOOLEAN NOT NULL DEFAULT 1,
  `hadErrorAtLastStart` BOOLEAN NOT NULL DEFAULT 0, `startupTime` INTEGER NOT NULL DEFAULT 0, `favPos` INTEGER);
CREATE TABLE `Languages` (`id` INTEGER PRIMARY KEY, `iso2` TEXT, `name` TEXT, `isActive` BOOLEAN NOT NULL DEFAULT 1,
  `dateFormat` TEXT, `dateTimeFormat` TEXT, `isMaster` BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE `Translations` (`languageId` INTEGER NOT NULL, `category` TEXT NOT NULL, `shortname` TEXT NOT NULL, `value` TEXT,
  `isNew` BOOLEAN NOT NULL DEFAULT 0, `isDeleted` BOOLEAN NOT NULL DEFAULT 0, `lastCall` DATETIME,
  PRIMARY KEY (`languageId`, `category`, `shortname`));
INSERT INTO `Languages` VALUES (1, 'en', 'English', 1, 'MM/dd/yyyy', 'MM/dd/yyyy HH:mm', 0);
INSERT INTO `Languages` VALUES (2, 'de', 'Deutsch', 1, 'dd.MM.yyyy', 'dd.MM.yyyy HH:mm', 1);

-- State lights: the rules (RuleSet) compare a Property's value with MaxValue and give a ColorWarnLevelLookup,
-- grouped by RuleSetGroup. The code reads groups and properties by position (Batcom ReportForm.Charges.cs and
-- ReportForm.StateLights-Excel.cs), so the ids below are fixed: properties 1..11, groups 1..7, warn levels 1 green,
-- 2 yellow, 3 red.
CREATE TABLE `ColorWarnLevelLookup` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `ColorWarnLevel` TEXT NOT NULL, `RGBColor` TEXT NOT NULL);
INSERT INTO `ColorWarnLevelLookup` VALUES (1, 'grün', '0,255,0'), (2, 'gelb', '255,255,0'), (3, 'rot', '255,0,0');

CREATE TABLE `RuleSetGroup` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `Name` TEXT NOT NULL, `GermanName` TEXT);
INSERT INTO `RuleSetGroup` VALUES
  (1, 'Discharge', 'Tiefentladung'),
  (2, 'IntermediateCharge', 'Zwischenladung'),
  (3, 'ElectrolyteLevel', 'Elektrolytstand'),
  (4, 'LowTemperature', 'Niedrige Temperatur'),
  (5, 'HighTemperature', 'Hohe Temperatur'),
  (6, 'Overall', 'Gesamtzustand'),
  (7, 'Capacity', 'Kapazität');

CREATE TABLE `Property` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `GermanName` TEXT NOT NULL, `Unit` TEXT, `Value` REAL NOT NULL DEFAULT 0);
INSERT INTO `Property` (`id`, `GermanName`, `Unit`) VALUES
  (1, 'Tiefentladungen (Anteil der Zyklen)', '%'),
  (2, 'Tiefentladungen (Anteil der Zeit)', '%'),
  (3, 'Zwischenladungen (Anteil der Zyklen)', '%'),
  (4, 'Elektrolytstand zu niedrig (Anteil der Zyklen)', '%'),
  (5, 'Elektrolytstand zu niedrig (Anteil der Zeit)', '%'),
  (6, 'Niedrige Temperatur (Anteil der Zyklen)', '%'),
  (7, 'Niedrige Temperatur (Anteil der Zeit)', '%'),
  (8, 'Hohe Temperatur (Anteil der Zyklen)', '%'),
  (9, 'Hohe Temperatur (Anteil der Zeit)', '%'),
  (10, 'Garantierte Restkapazität', '%'),
  (11, 'Verlorene Kapazität', '%');

CREATE TABLE `RuleSet` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `propertyId` INTEGER NOT NULL, `MaxValue` REAL,
  `Asc` BOOLEAN NOT NULL DEFAULT 0, `colorWarnLevelId` INTEGER NOT NULL, `ruleSetGroupId` INTEGER NOT NULL);
-- Asc = 0 (a higher value is worse): up to the first MaxValue green, up to the second yellow, above red.
-- Asc = 1 (a higher value is better): up to the first MaxValue red, up to the second yellow, above green.
INSERT INTO `RuleSet` (`propertyId`, `MaxValue`, `Asc`, `colorWarnLevelId`, `ruleSetGroupId`) VALUES
  (1, 5, 0, 1, 1), (1, 10, 0, 2, 1), (2, 5, 0, 1, 1), (2, 10, 0, 2, 1),
  (3, 10, 0, 1, 2), (3, 20, 0, 2, 2),
  (4, 5, 0, 1, 3), (4, 10, 0, 2, 3), (5, 5, 0, 1, 3), (5, 10, 0, 2, 3),
  (6, 5, 0, 1, 4), (6, 10, 0, 2, 4), (7, 5, 0, 1, 4), (7, 10, 0, 2, 4),
  (8, 5, 0, 1, 5), (8, 10, 0, 2, 5), (9, 5, 0, 1, 5), (9, 10, 0, 2, 5),
  (10, 60, 1, 3, 6), (10, 80, 1, 2, 6),
  (11, 20, 0, 1, 7), (11, 40, 0, 2, 7);

-- Customer: the customer of a report and the party that made it (Customer.DefaultCustomer, Customer.Parent).
CREATE TABLE `Customers` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `parentId` INTEGER, `Name` TEXT, `Street` TEXT, `City` TEXT, `Department` TEXT);
INSERT INTO `Customers` VALUES (1, 2, '', '', '', ''), (2, NULL, '', '', '', '');

-- Devices and their logs (Model/Batcom, Model/Belatron, Model/ST760: only these columns are mapped).
CREATE TABLE `BatcomBatteries` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `Identifier` TEXT);
CREATE TABLE `BatteryDataLogs` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `Timestamp` DATETIME);
CREATE TABLE `BatteryEvents` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `Identifier` TEXT);
CREATE TABLE `BatteryMeasures` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `Identifier` TEXT);
CREATE TABLE `ChargingLog` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `Identifier` TEXT);
CREATE TABLE `BelatronCharger` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `Identifier` TEXT);
CREATE TABLE `ChargerDataLog` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `Timestamp` DATETIME);
CREATE TABLE `ChargerEvents` (`id` INTEGER PRIMARY KEY AUTOINCREMENT, `Identifier` TEXT);
