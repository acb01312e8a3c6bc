-- admin.db: the languages and their translations (Program.LanguageDb, DataManager "Language" = Program.AdminDataManager).
-- Program.DefaultLanguage is row 2; languages are also looked up by iso2 (the OS culture's two-letter code).
-- Translation keys are the German source texts in category "default"; a key with no row translates to itself.
-- The build makes admin.db from this file with sqlite3 (see TMS.csproj).
CREATE TABLE `Languages` (`id` INTEGER PRIMARY KEY, `iso2` TEXT, `name` TEXT, `isActive` BOOLEAN NOT NULL DEFAULT 1,
  `dateFormat` TEXT, `dateTimeFormat` TEXT, `isMaster` BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE `Translations` (`languageId` INTEGER NOT NULL, `category` TEXT NOT NULL, `shortname` TEXT NOT NULL, `value` TEXT,
  `isNew` BOOLEAN NOT NULL DEFAULT 0, `isDeleted` BOOLEAN NOT NULL DEFAULT 0, `lastCall` DATETIME,
  PRIMARY KEY (`languageId`, `category`, `shortname`));
INSERT INTO `Languages` VALUES (1, 'en', 'English', 1, 'MM/dd/yyyy', 'MM/dd/yyyy HH:mm', 0);
INSERT INTO `Languages` VALUES (2, 'de', 'Deutsch', 1, 'dd.MM.yyyy', 'dd.MM.yyyy HH:mm', 1);
INSERT INTO `Translations` (`languageId`, `category`, `shortname`, `value`) VALUES
  (1, 'default', 'Warnung', 'Warning'),
  (1, 'default', 'Es wurde keine Hardware gefunden.', 'No hardware was found.'),
  (1, 'default', 'Es wurde kein BlueGigaAdapter gefunden.', 'No BlueGiga adapter was found.'),
  (1, 'default', 'Die Lizenz konnte nicht gelesen werden. Bitte wenden Sie sich an den Support.', 'The licence could not be read. Please contact support.');
