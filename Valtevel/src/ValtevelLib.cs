/*
 * Brings the admin database schema up to date at startup, starting from the version stored in the
 * Libraries row titled "Pan". CheckVersion first makes sure the Libraries table and that row
 * exist, creating them and running a setup script when needed. It then calls Update, which runs
 * the 1.0, 1.1 and 1.2 series against one shared Version object v and writes v back with a success
 * flag. Once 1.2.39 is reached it calls Update_1_3_X, which writes each step straight into the
 * row. Every step is guarded by a comparison with the stored version, so steps at or below it are
 * skipped. Statements run through ExecuteStatement, which only logs failures into UpdateLog, or
 * through AddColumn, which shows an error dialog.
 */
using DevComponents.DotNetBar;
using Valtevel;
using Valtevel.Core.Data;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Valtevel.Gui.Forms;
using System.IO;
using Valtevel.Core.Model;

namespace Valtevel
{
    /// <summary>
    /// Library for the admin database. At startup CheckVersion brings the schema from the version
    /// stored in the Libraries row named "Pan" up to ValtevelVersion, one release step at a time.
    /// </summary>
    public class ValtevelLib : PanLibrary
    {
        /// <summary>
        /// Set by the constructor, so it holds the most recently built instance; nothing in this
        /// class clears it.
        /// </summary>
        public static ValtevelLib Instance { get; set; }
        /// <summary>
        /// Collects text during an update run: Update resets it, ExecuteStatement appends each
        /// failed statement, and Update appends the message of a caught exception. The error form
        /// shows it as details when a run fails.
        /// </summary>
        public string UpdateLog { get; set; }

        /// <summary>
        /// Static and settable, and returned by the Version override below, so assigning it changes
        /// what every instance reports as its version.
        /// </summary>
        public static Version ValtevelVersion { get; set; } = new Version(1, 3, 0, "Nemesis");

        public override Version Version
        {
            get
            {
                return ValtevelVersion; 
            }
        }
        /// <summary>
        /// Adds one column through a raw ALTER TABLE built from the arguments, which are placed
        /// into the statement as they are, so a string default must carry its own quotes. Nothing
        /// checks whether the column already exists; adding it twice fails in the database and ends
        /// in the catch below. The result is true unless the statement threw.
        /// </summary>
        public static bool AddColumn(string table, string column, string type, bool nullable = true, string def = "NULL")
        {
            bool result = true;
            try
            {
                // A null default becomes the SQL keyword NULL, so the statement always has a
                // complete DEFAULT clause.
                if (def == null) def = "NULL";
                // MySQL gets the ADD COLUMN form with its own type names; every other database
                // gets the plain ADD form with the type exactly as passed.
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    // Only the exact words "int" and "bit" are mapped, in any case; a type such as
                    // "INT(11)" or "VARCHAR(255)" passes unchanged.
                    if (type.ToLower() == "int") type = "INT(11)";
                    if (type.ToLower() == "bit") type = "TINYINT(1)";
                    // Example: AddColumn("Users", "IsEmailAdmin", "BIT", false, "0") on MySQL
                    // gives ALTER TABLE Users ADD COLUMN IsEmailAdmin TINYINT(1) NOT NULL DEFAULT
                    // 0; while on another database the same call gives ALTER TABLE Users ADD
                    // IsEmailAdmin BIT NOT NULL DEFAULT 0;.
                    Globals.DataManager.Db.ExecuteStatement($"ALTER TABLE {table} ADD COLUMN {column} {type} {(nullable ? "NULL" : "NOT NULL")} DEFAULT {def};");
                }
                else
                    Globals.DataManager.Db.ExecuteStatement($"ALTER TABLE {table} ADD {column} {type} {(nullable ? "NULL" : "NOT NULL")} DEFAULT {def};");
            }
            catch (Exception ex)
            {
                // The error is shown to the user at once and is not added to UpdateLog, so during
                // an update each failed column produces its own dialog besides the summary that
                // Update shows.
                ErrorForm.ShowError(ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Passes "Pan" to the base class as the library title, the same title under which
        /// CheckVersion loads and creates the Libraries row.
        /// </summary>
        public ValtevelLib()
            : base("Pan")
        {
            Instance = this;
        }

        /// <summary>
        /// Runs the whole startup check: table, row and base schema first, then the update series.
        /// Declining the prompt returns without touching the database. Exceptions from the retried
        /// load and from reading the setup script are not caught here and leave this method.
        /// </summary>
        public override void CheckVersion()
        {
            // The table check comes first because loading the Library row below needs the table to
            // exist.
            if (!Globals.DataManager.Db.TableExists("Libraries"))
            {
                // The German prompt asks whether to create the table and then run all update
                // scripts. The CREATE TABLE uses MySQL syntax (INT(11), TINYINT(1), ENGINE MyISAM)
                // whatever database is configured, and title is the primary key, so there is one
                // row per library title.
                if (Globals.Ask("Achtung!", "Tabelle Libraries in der Valtevel-Admin Datenbank nicht gefunden! Wollen Sie automatisch die Tabelle anlegen und anschließend sämtliche Update-Skripte aufrufen?", "Yes", "No", false))
                    Globals.DataManager.Db.ExecuteStatement("CREATE TABLE Libraries(title VARCHAR(50) NOT NULL, masterVersion INT(11) NOT NULL, majorVersion INT(11) NOT NULL, minorVersion INT(11) NOT NULL, updated TINYINT(1) NOT NULL DEFAULT 1, PRIMARY KEY (title)) ENGINE MyISAM;");
                else
                    return;
            }

            // A Libraries table in an older layout may lack columns the Library type reads; any
            // exception from the load is taken as that case and handled by adding the columns.
            try
            {
                Library = Globals.DataManager.Get<Library>("Pan");
            }
            catch
            {
                // The updated column goes through ExecuteStatement, which only logs a failure,
                // while each AddColumn shows a dialog on failure, for example when that column
                // already exists. Anything ExecuteStatement logs here is discarded when Update
                // resets UpdateLog.
                ExecuteStatement("ALTER TABLE Libraries ADD COLUMN updated TINYINT(1) NOT NULL DEFAULT 1");
                AddColumn("Libraries", "IsManaged", "BIT", false, "0");
                AddColumn("Libraries", "InstallerAssembly", "VARCHAR(255)");
                AddColumn("Libraries", "InstallerClass", "VARCHAR(255)");
                AddColumn("Libraries", "Description", "VARCHAR(255)");
                // This second load is outside any try, so if it still fails the exception leaves
                // CheckVersion and no update runs.
                Library = Globals.DataManager.Get<Library>("Pan");
            }


            // No "Pan" row means a fresh admin database: the row is saved at 0.0.0 before the base
            // script runs, so a later start finds the row and does not run the script again.
            if (Library == null)
            {
                Library = Globals.DataManager.Create<Library>(true);
                Library.Title = "Pan";
                Library.MasterVersion = 0;
                Library.MajorVersion = 0;
                Library.MinorVersion = 0;
                Library.Save();
                // Read by relative path, so it resolves against the process's current directory.
                // It is read before the try, so a missing file throws out of CheckVersion after
                // the row has already been saved.
                string sql = File.ReadAllText("CreateAdminDb.sql");
                // "$db_admin" in the script is a placeholder for the actual database name, for
                // example "USE $db_admin" becomes "USE valtevel_admin" when the database is named
                // valtevel_admin.
                sql = sql.Replace("$db_admin", Globals.DataManager.Db.Name);
                try
                {
                    // The whole script is handed over as one statement string.
                    Globals.DataManager.Db.ExecuteStatement(sql);
                }
                catch (Exception ex)
                {
                    // A script error is shown, but CheckVersion goes on with the update series
                    // below.
                    Globals.ShowError(ex);
                }
            }

            // Steps up to 1.2.39 go through Update(), which records the version reached in one go.
            // The 1.3.x steps run once 1.2.39 is reached and check lib.Version themselves.
            if (Library.Version < new Version(1, 2, 39))
            {
                // Update writes the version it reached back into Library, so when it gets to
                // 1.2.39 the check below passes in this same run and the 1.3 steps follow at once.
                Update();
            }

            //v1.3
            if (!(Library.Version < new Version(1, 2, 39)))
                Update_1_3_X(Library);
        }

        /// <summary>
        /// Runs one statement and turns any exception into false, adding the statement text to
        /// UpdateLog and the exception to the logger; nothing is shown to the user. Callers combine
        /// results with &amp;=, which evaluates both sides, so one failure marks the step as failed
        /// while the step's remaining statements still run.
        /// </summary>
        public bool ExecuteStatement(string sql)
        {
            bool result = true;
            try
            {
                Globals.DataManager.Db.ExecuteStatement(sql);
            }
            catch (Exception ex)
            {
                result = false;
                UpdateLog += "SQL-Fehler: " + sql + "\r\n";
                Globals.Logger.LogException(ex);
            }
            return result;
        }

        /// <summary>
        /// Runs the 1.0 to 1.2 series and stores the reached version and the outcome in the Library
        /// row. It only runs when the last stored run succeeded (Updated) or the row has no
        /// version; a failed run saves Updated as false, so later starts skip this method while the
        /// flag stays false.
        /// </summary>
        public override void Update()
        {
            if (Library.Updated || Library.Version == Version.Unversioned)
            {
                bool updated = true;
                // v starts at 1.0.0 whatever is stored. Example: stored 1.1.5 leaves v at 1.0.0
                // through Update_1_0_X, Update_1_1_X raises it step by step to 1.1.15, and
                // Update_1_2_X takes it from 1.2.0 to 1.2.39.
                Version v = new Version(1, 0, 0);
                // Resetting here drops anything logged before the run, such as a failed ALTER from
                // the older-layout path in CheckVersion.
                UpdateLog = "Checking updates...\r\n";

                // Each series runs only while all earlier ones succeeded. If a series fails, v
                // stays at the last step it entered and the later series are not entered. A step
                // that throws (CreateTable, AddColumn) fails the same way, with its error in
                // UpdateLog.
                try
                {
                    // Library is not written until all series have finished, so every guard inside
                    // them compares against the version stored at the start of the run, not
                    // against v.
                    updated &= Update_1_0_X(v);
                    if (updated) updated &= Update_1_1_X(v);
                    if (updated) updated &= Update_1_2_X(v);
                }
                catch (Exception ex)
                {
                    // An exception ends the series where it happened; v keeps whatever the step
                    // that threw had already set, and that value is still saved below.
                    updated = false;
                    UpdateLog += "Fehler: " + ex.Message + "\r\n";
                    Globals.Logger.LogException(ex);
                }

                // The reached version is saved whether or not the run succeeded; on failure it is
                // the version the error message below names.
                Library.MasterVersion = v.MasterRelease;
                Library.MajorVersion = v.MajorRelease;
                Library.MinorVersion = v.MinorRelease;
                // Saving false here is what keeps later starts from entering this method, through
                // the check at its top.
                Library.Updated = updated;
                Library.Save();
                // The German text says the update to v failed; UpdateLog is passed as the details.
                if (!updated) ErrorForm.ShowError("Update auf " + v + " fehlgeschlagen!", UpdateLog, null);
            }

        }

        //v1.0
        public bool Update_1_0_X(Version v)
        {
            // Returns false as soon as a step has a failed statement; every later step here checks
            // result first and is then skipped.
            bool result = true;
            // Only a row with no version gets the Cfg tables and the database-system rows, and
            // only when CfgDatabases is missing, so an existing configuration is left as it is.
            if (Library.Version == Version.Unversioned)
            {
                if (!Globals.DataManager.Db.TableExists("CfgDatabases"))
                {
                    // The four CREATE TABLE statements and the four inserts are all evaluated even
                    // if one fails, because &= does not short-circuit; result then reports the
                    // failure.
                    result &= ExecuteStatement("CREATE TABLE `CfgDatabases` (`id` INT(11) NOT NULL AUTO_INCREMENT, `name` VARCHAR(255) NOT NULL, `systemId` INT(11) NULL DEFAULT NULL, `host` VARCHAR(255) NULL DEFAULT NULL, `catalog` VARCHAR(255) NULL DEFAULT NULL, `useSqlAuth` TINYINT(1) NULL DEFAULT '1', `username` VARCHAR(255) NULL DEFAULT NULL, `password` VARCHAR(255) NULL DEFAULT NULL, PRIMARY KEY (`id`), UNIQUE INDEX `name` (`name`))");
                    result &= ExecuteStatement("CREATE TABLE `CfgDatabaseSystems` (`id` INT(11) NOT NULL, `name` VARCHAR(50) NOT NULL, `classname` VARCHAR(255) NOT NULL, PRIMARY KEY (`id`))");
                    result &= ExecuteStatement("CREATE TABLE `CfgDbClasses` (`id` INT(11) NOT NULL AUTO_INCREMENT, `databaseId` INT(11) NOT NULL, `assemblyName` VARCHAR(255) NOT NULL, `typeName` VARCHAR(255) NOT NULL, `name` VARCHAR(255) NOT NULL, PRIMARY KEY (`id`))");
                    result &= ExecuteStatement("CREATE TABLE `CfgDbClassProps` (`id` INT(11) NOT NULL AUTO_INCREMENT, `dbClassId` INT(11) NOT NULL, `name` VARCHAR(255) NOT NULL, `panType` VARCHAR(255) NOT NULL, `sqlType` VARCHAR(255) NULL DEFAULT NULL, `length` INT(11) NULL DEFAULT NULL, `isNullable` TINYINT(1) NOT NULL, `default` VARCHAR(255) NULL DEFAULT NULL, `refField` VARCHAR(255) NULL DEFAULT NULL, `refType` VARCHAR(255) NULL DEFAULT NULL, `sort` INT(11) NULL DEFAULT NULL, PRIMARY KEY (`id`))");
                    // The rows carry explicit ids 1 to 4 because the id column of
                    // CfgDatabaseSystems, unlike the other Cfg tables, has no AUTO_INCREMENT.
                    result &= ExecuteStatement("INSERT INTO `CfgDatabaseSystems` (`id`, `name`, `classname`) VALUES (1, 'MySQL', 'Valtevel.Core.Data.MySqlDatabase');");
                    result &= ExecuteStatement("INSERT INTO `CfgDatabaseSystems` (`id`, `name`, `classname`) VALUES (2, 'SQL Server', 'Valtevel.Core.Data.SqlServer');");
                    result &= ExecuteStatement("INSERT INTO `CfgDatabaseSystems` (`id`, `name`, `classname`) VALUES (3, 'Local Database (SDF)', 'Valtevel.Core.Data.LocalDatabase');");
                    result &= ExecuteStatement("INSERT INTO `CfgDatabaseSystems` (`id`, `name`, `classname`) VALUES (4, 'Access DB', 'Valtevel.Core.Data.AccessDb');");
                }

            }

            // This step leaves v alone, since v already starts at 1.0.0.
            if (result && Library.Version < new Version (1, 0, 0))
                result &= ExecuteStatement("ALTER TABLE Modules ADD COLUMN parentId INT NULL DEFAULT NULL AFTER id;");

            if (result && Library.Version < new Version(1, 0, 1))
            {
                // v is raised before the statements, so a failing step leaves v at this step's
                // number and Update reports that number as the failed version.
                v.MinorRelease = 1;
                // The id column is first added without auto numbering and turned into the
                // auto-increment primary key in the next statement, in the same statement that
                // drops the old key; MySQL allows AUTO_INCREMENT only on a key column, so the key
                // change and the column change go together.
                result &= ExecuteStatement("ALTER TABLE PivotTreeViewComparisms ADD COLUMN id INT NOT NULL FIRST");
                result &= ExecuteStatement("ALTER TABLE PivotTreeViewComparisms CHANGE COLUMN id id INT(11) NOT NULL AUTO_INCREMENT FIRST, DROP PRIMARY KEY, ADD PRIMARY KEY (id);");
                result &= ExecuteStatement("ALTER TABLE PivotTreeViewComparisms DROP COLUMN name;");
                // PivotTreeViewFields gets the same id treatment as PivotTreeViewComparisms above,
                // after this index is dropped.
                result &= ExecuteStatement("ALTER TABLE PivotTreeViewFields DROP INDEX treeId_name_posNo;");
                result &= ExecuteStatement("ALTER TABLE PivotTreeViewFields ADD COLUMN id INT NOT NULL FIRST");
                result &= ExecuteStatement("ALTER TABLE PivotTreeViewFields CHANGE COLUMN id id INT(11) NOT NULL AUTO_INCREMENT FIRST, DROP PRIMARY KEY, ADD PRIMARY KEY (id);");
                result &= ExecuteStatement("ALTER TABLE PivotTreeViewFields DROP COLUMN name;");
                result &= ExecuteStatement("ALTER TABLE PivotTreeViewFilters DROP COLUMN name;");
                result &= ExecuteStatement("CREATE TABLE PivotTreeViewColumns(id INT(11) NOT NULL AUTO_INCREMENT, viewId INT(11) NOT NULL, fieldId INT(11) NULL DEFAULT NULL, comparismId INT(11) NULL DEFAULT NULL, posNo INT(11) NOT NULL, title VARCHAR(255) NOT NULL, filter VARCHAR(255) NULL DEFAULT NULL, PRIMARY KEY (id) ) COLLATE='utf8_general_ci' ENGINE=InnoDB;");
            }

            if (result && Library.Version < new Version(1, 0, 2))
            {
                // Same pattern as 1.0.1: v first, then the statements.
                v.MinorRelease = 2;
                result &= ExecuteStatement("ALTER TABLE ReportViews ADD COLUMN pos INT NOT NULL DEFAULT '0' AFTER typeId");
                // CfgSchedules is dropped and rebuilt, so any rows it held before this step are
                // lost.
                result &= ExecuteStatement("DROP TABLE CfgSchedules");
                result &= ExecuteStatement("CREATE TABLE `CfgSchedules` (`id` INT(11) NOT NULL AUTO_INCREMENT, `lastDate` DATETIME NULL DEFAULT NULL, `nextDate` DATETIME NULL DEFAULT NULL, `minute` INT(11) NOT NULL DEFAULT '6', `hour` INT(11) NOT NULL DEFAULT '0', `weekdays` INT(11) NOT NULL DEFAULT '0', `monthly` TINYINT(1) NOT NULL DEFAULT '0', `monthDay` INT(11) NOT NULL DEFAULT '1', PRIMARY KEY (`id`));");
            }

            if (result && Library.Version < new Version(1, 0, 3))
            {
                v.MinorRelease = 3;
                // The old primary key is dropped first because the next statement adds a new
                // auto-increment id as the primary key.
                result &= ExecuteStatement("ALTER TABLE ReportReceivers DROP PRIMARY KEY;");
                result &= ExecuteStatement("ALTER TABLE ReportReceivers ADD COLUMN id INT(11) NOT NULL AUTO_INCREMENT FIRST, ADD PRIMARY KEY (id);");
                result &= ExecuteStatement("ALTER TABLE ReportReceivers ADD COLUMN isActive TINYINT(1) NOT NULL DEFAULT '1' AFTER id;");
            }

            if (result && Library.Version < new Version(1, 0, 4))
            {
                v.MinorRelease = 4;
                // REPLACE INTO overwrites any row with the same id, so running this step again
                // leaves the same three export types with ids 1 to 3.
                result &= ExecuteStatement("REPLACE INTO ReportExportTypes (id, name, isAttachment, description, allowPivotTreeView) VALUES (1, 'Email', 0, 'Der Report wird als Tabelle in der Email angezeigt.', 1);");
                result &= ExecuteStatement("REPLACE INTO ReportExportTypes (id, name, isAttachment, description, allowPivotTreeView) VALUES (2, 'Excel', 1, 'Der Report wird als EXCEL-Datei angehängt.', 1);");
                result &= ExecuteStatement("REPLACE INTO ReportExportTypes (id, name, isAttachment, description, allowPivotTreeView) VALUES (3, 'PDF', 1, 'Der Report wird als PDF-Dokument angehängt.', 1);");
            }

            if (result && Library.Version < new Version(1, 0, 5))
            {
                v.MinorRelease = 5;
                // Each ALTER places its column after one added just before it (isDefault after
                // description), so the statements must run in this order.
                result &= ExecuteStatement("ALTER TABLE Roles ADD COLUMN description VARCHAR(255) NULL DEFAULT NULL AFTER name;");
                result &= ExecuteStatement("ALTER TABLE Roles ADD COLUMN isDefault TINYINT(1) NULL DEFAULT '0' AFTER description;");
                result &= ExecuteStatement("ALTER TABLE Roles DROP COLUMN moduleId;");
            }

            if (result && Library.Version < new Version(1, 0, 6))
            {
                v.MinorRelease = 6;
                // Adds columns to two tables; the three Applications columns are independent of
                // each other apart from port being placed after ip.
                result &= ExecuteStatement("ALTER TABLE `ApplicationServices` ADD COLUMN `isRequired` TINYINT(1) NOT NULL DEFAULT '1' AFTER `isOnline`;");
                result &= ExecuteStatement("ALTER TABLE `Applications` ADD COLUMN `ip` VARCHAR(50) NULL DEFAULT NULL AFTER `isUniqueUser`");
                result &= ExecuteStatement("ALTER TABLE `Applications` ADD COLUMN `port` INT NULL DEFAULT NULL AFTER `ip`;");
                result &= ExecuteStatement("ALTER TABLE `Applications` ADD COLUMN `version` VARCHAR(50) NULL DEFAULT NULL AFTER `name`;");
            }

            // Only records 1.0.7 in v; no statement runs for this step.
            if (result && Library.Version < new Version(1, 0, 7))
            {
                v.MinorRelease = 7;
                result &= true;
            }

            return result;
        }

        //v1.1
        public bool Update_1_1_X(Version v)
        {
            // Each step here sets both the major and the minor part of v, so v is correct whatever
            // Update_1_0_X left in it.
            bool result = true;
            if (result && Library.Version < new Version(1, 1, 0))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 0;
                result &= ExecuteStatement("CREATE TABLE `RevisionObjects` (`id` INT(11) NOT NULL AUTO_INCREMENT, `userId` INT(11) NULL DEFAULT NULL, `revisionNo` INT(11) NOT NULL, `revisionDate` DATETIME NOT NULL, `objDataManager` VARCHAR(50) NOT NULL, `objType` VARCHAR(255) NOT NULL, `objPK` VARCHAR(255) NOT NULL, `userAction` VARCHAR(50) NOT NULL, `changes` TEXT NOT NULL, PRIMARY KEY (`id`));");
            }

            if (result && Library.Version < new Version(1, 1, 1))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 1;
                result &= ExecuteStatement("ALTER TABLE `Emails` ADD COLUMN `cc` VARCHAR(255) NULL AFTER `receiver`, ADD COLUMN `bcc` VARCHAR(255) NULL AFTER `cc`;");
            }

            if (result && Library.Version < new Version(1, 1, 2))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 2;
                result &= ExecuteStatement("ALTER TABLE `EmailAttachments` ADD COLUMN `fileId` INT NULL DEFAULT NULL AFTER `index`;");
            }

            if (result && Library.Version < new Version(1, 1, 3))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 3;
                result &= ExecuteStatement("ALTER TABLE `ApplicationServices` ADD COLUMN `name` VARCHAR(50) NULL DEFAULT NULL AFTER `serviceId`;");
                result &= ExecuteStatement("ALTER TABLE `ApplicationServices` ADD COLUMN `isEnabled` TINYINT(1) NOT NULL DEFAULT '1' AFTER `isRequired`;");
                result &= ExecuteStatement("ALTER TABLE `ApplicationServices` DROP INDEX `appId_serviceId`;");
            }

            if (result && Library.Version < new Version(1, 1, 4))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 4;
                // These two use AddColumn, so a failure shows a dialog right away besides counting
                // as a failed step.
                result &= AddColumn("PivotTreeViewFilters", "fieldId", "INT");
                result &= AddColumn("PivotTreeViewFilters", "name", "VARCHAR(255)");
            }

            // Only records 1.1.5 in v; no statement runs for this step.
            if (result && Library.Version < new Version(1, 1, 5))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 5;
            }

            if (result && Library.Version < new Version(1, 1, 6))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 6;
                result &= ExecuteStatement("ALTER TABLE `Organisations` ADD COLUMN `shortname` VARCHAR(10) NULL DEFAULT NULL AFTER parentId;");
            }

            if (result && Library.Version < new Version(1, 1, 7))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 7;
                result &= ExecuteStatement("ALTER TABLE `CfgDatabases` ADD COLUMN `isEnabled` TINYINT(1) NOT NULL DEFAULT '1' AFTER `password`;");
            }

            if (result && Library.Version < new Version(1, 1, 8))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 8;
                result &= ExecuteStatement("CREATE TABLE `web_AccessLog` (`id` INT(11) NOT NULL AUTO_INCREMENT, `dateTime` DATETIME NOT NULL, `ip` VARCHAR(50) NOT NULL, `user` VARCHAR(50) NULL DEFAULT NULL, `url` VARCHAR(255) NOT NULL, PRIMARY KEY(`id`)) COLLATE = 'utf8_general_ci' ENGINE = InnoDB;");
            }

            if (result && Library.Version < new Version(1, 1, 9))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 9;
                result &= ExecuteStatement("ALTER TABLE web_AccessLog ADD COLUMN `type` VARCHAR(50) NULL AFTER `user`;");
            }

            if (result && Library.Version < new Version(1, 1, 10))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 10;
                result &= ExecuteStatement("ALTER TABLE `Roles` ADD COLUMN `category` VARCHAR(50) NULL DEFAULT NULL AFTER `id`;");
            }

            if (result && Library.Version < new Version(1, 1, 11))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 11;
                // The table is created with a single settings row with id 1 inserted right after
                // it.
                result &= ExecuteStatement("CREATE TABLE `CfgGlobals` (`id` INT NOT NULL, `appPort` INT NULL DEFAULT NULL, PRIMARY KEY(`id`)) COLLATE = 'utf8_general_ci' ENGINE = MyISAM;");
                result &= ExecuteStatement("INSERT INTO `CfgGlobals` (`id`, `appPort`) VALUES('1', '46397');");
            }

            if (result && Library.Version < new Version(1, 1, 12))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 12;
                // The default is dropped first, then the column is redefined as VARCHAR(100) NOT
                // NULL with no default.
                result &= ExecuteStatement("ALTER TABLE `CfgProperties` ALTER `category` DROP DEFAULT;");
                result &= ExecuteStatement("ALTER TABLE `CfgProperties` CHANGE COLUMN `category` `category` VARCHAR(100) NOT NULL AFTER `type`;");
            }

            if (result && Library.Version < new Version(1, 1, 13))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 13;
                // From here on, steps branch on the database: MySQL gets backticks, sized types
                // and column positions, while other databases get a plain form with IDENTITY for
                // auto numbering and BIT for flags.
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    result &= ExecuteStatement("CREATE TABLE Transactions(id INT(11) NOT NULL AUTO_INCREMENT, userId INT(11) NULL DEFAULT NULL, revisionDate DATETIME NOT NULL, remark TEXT NULL, PRIMARY KEY(`id`))");
                    result &= ExecuteStatement("ALTER TABLE `RevisionObjects` ADD COLUMN `transactionId` INT(11) NULL DEFAULT NULL AFTER `id`;");
                }
                else
                {
                    // The non-MySQL branch alters RevisionObjects before creating Transactions,
                    // the reverse of the MySQL branch; neither statement depends on the other.
                    result &= ExecuteStatement("ALTER TABLE RevisionObjects ADD transactionId INT NULL DEFAULT NULL;");
                    result &= ExecuteStatement("CREATE TABLE Transactions(id INT IDENTITY(1,1), userId INT NULL DEFAULT NULL, revisionDate DATETIME NOT NULL, remark TEXT NULL, PRIMARY KEY(id))");
                }
            }

            if (result && Library.Version < new Version(1, 1, 14))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 14;
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    result &= ExecuteStatement("ALTER TABLE `Languages` ADD COLUMN `isMaster` TINYINT(1) NOT NULL DEFAULT '0' AFTER `currencyFormat`;");
                }
                else
                {
                    // BIT with DEFAULT 0 is the non-MySQL form of the TINYINT(1) flag in the MySQL
                    // branch.
                    result &= ExecuteStatement("ALTER TABLE Languages ADD isMaster BIT NOT NULL DEFAULT 0;"); ;
                }
            }

            if (result && Library.Version < new Version(1, 1, 15))
            {
                v.MajorRelease = 1;
                v.MinorRelease = 15;
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    result &= ExecuteStatement("ALTER TABLE `PivotTreeViewFields` ADD COLUMN `valueFormat` VARCHAR(50) NULL DEFAULT NULL AFTER `fieldName`; ");
                }
                else
                {
                    result &= ExecuteStatement("ALTER TABLE PivotTreeViewFields ADD valueFormat VARCHAR(50) NULL DEFAULT NULL");
                }
            }

            return result;
        }

        //v1.2
        public bool Update_1_2_X(Version v)
        {
            bool result = true;
            // Stored versions below 1.2.0 enter through this first step; all others take the else
            // branch, which seeds v from the stored minor part.
            if (result && Library.Version < new Version(1, 2, 0))
            {
                // Minor is reset to 0 because v may still carry a 1.1 minor part such as 15 from
                // Update_1_1_X.
                v.MinorRelease = 0;
                v.MajorRelease = 2;
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    result &= ExecuteStatement("ALTER TABLE PivotTreeFields ADD COLUMN parentId INT(11) NULL DEFAULT NULL AFTER id;");
                }
                else
                {
                    result &= ExecuteStatement("ALTER TABLE PivotTreeFields ADD parentId INT NULL DEFAULT NULL");
                }
            }
            else
            {
                // Example: stored 1.2.5 gives v 1.0.0 on entry. This sets 1.2.5, and the steps
                // from 1.2.6 on raise the minor part to 39. A step that fails before it raises v
                // leaves the stored version, not 1.2.0.
                v.MajorRelease = 2;
                v.MinorRelease = Library.MinorVersion;
            }

            if (result && Library.Version < new Version(1, 2, 1))
            {
                v.MinorRelease = 1;
                // AddColumn turns "INT" into INT(11) on MySQL and passes it unchanged elsewhere.
                result &= AddColumn("FS_Directories", "fileCount", "INT");
            }

            // Only records 1.2.2 in v; no statement runs for this step.
            if (result && Library.Version < new Version(1, 2, 2))
            {
                v.MinorRelease = 2;
            }

            if (result && Library.Version < new Version(1, 2, 3))
            {
                v.MinorRelease = 3;
                result &= AddColumn("UserModules", "name", "VARCHAR(50)");
            }

            if (result && Library.Version < new Version(1, 2, 4))
            {
                v.MinorRelease = 4;
                // Both columns are nullable integers with a NULL default, the AddColumn defaults.
                result &= AddColumn("UserModules", "AccessLevel", "INT");
                result &= AddColumn("PivotTreeFields", "AccessLevel", "INT");
            }

            if (result && Library.Version < new Version(1, 2, 5))
            {
                v.MinorRelease = 5;
                result &= AddColumn("PivotTreeFields", "treeFromColumn", "VARCHAR(100)");
                result &= AddColumn("PivotTreeFields", "treeToColumn", "VARCHAR(100)");
            }

            if (result && Library.Version < new Version(1, 2, 6))
            {
                v.MinorRelease = 6;
                // Not nullable with a default of 0, which on MySQL becomes TINYINT(1) NOT NULL
                // DEFAULT 0.
                result &= AddColumn("PivotTreeViewFields", "isClone", "BIT", false, "0");
            }

            if (result && Library.Version < new Version(1, 2, 7))
            {
                v.MinorRelease = 7;
                result &= AddColumn("Users", "galvimexId", "INT");
            }

            if (result && Library.Version < new Version(1, 2, 8))
            {
                v.MinorRelease = 8;
                // The new category column comes before the link table, whose primary key is the
                // pair of ids.
                result &= AddColumn("ModuleRoles", "category", "VARCHAR(50)");
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    result &= ExecuteStatement("CREATE TABLE UserModule2ModuleRoles (userModuleId INT NOT NULL, moduleRoleId INT NOT NULL, PRIMARY KEY(userModuleId, moduleRoleId))");

                }
                else
                {
                    result &= ExecuteStatement("CREATE TABLE UserModule2ModuleRoles (userModuleId INT NOT NULL, moduleRoleId INT NOT NULL, PRIMARY KEY(userModuleId, moduleRoleId))");
                }

            }

            if (result && Library.Version < new Version(1, 2, 9))
            {
                v.MinorRelease = 9;
                result &= AddColumn("RevisionTransactions", "parentId", "INT");
            }

            if (result && Library.Version < new Version(1, 2, 10))
            {
                v.MinorRelease = 10;
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    result &= ExecuteStatement("CREATE TABLE Sessions (id VARCHAR(100) NOT NULL, userId INT NULL, lastChange DATETIME NOT NULL, json TEXT NULL, rawData BLOB NULL, PRIMARY KEY(id))");
                }
                else
                {
                    result &= ExecuteStatement("CREATE TABLE Sessions (id VARCHAR(100) NOT NULL, userId INT NULL, lastChange DATETIME NOT NULL, json TEXT NULL, rawData VARBINARY(MAX) NULL, PRIMARY KEY(id))");
                }
            }

            if (result && Library.Version < new Version(1, 2, 11))
            {
                v.MinorRelease = 11;
                // The results of these two calls are not combined into result, so a failure shows
                // its dialogs but the series goes on to 1.2.12.
                AddColumn("Sessions", "userDataManager", "VARCHAR(100)");
                AddColumn("Sessions", "userType", "VARCHAR(255)");
            }

            // Only records 1.2.12 in v; no statement runs for this step.
            if (result && Library.Version < new Version(1, 2, 12))
            {
                v.MinorRelease = 12;
            }

            if (result && Library.Version < new Version(1, 2, 13))
            {
                // v is raised only after the statements in this step, so when they fail v keeps
                // its value from before this step and Update saves that.
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    result &= ExecuteStatement("CREATE TABLE DataExportTypes(id INT(11) NOT NULL, name VARCHAR(50) NOT NULL, fileExtension VARCHAR(10) NOT NULL, PRIMARY KEY(id));");
                    result &= ExecuteStatement("CREATE TABLE DataExports(id INT(11) NOT NULL AUTO_INCREMENT, dataExportTypeId INT(11) NULL DEFAULT NULL, name VARCHAR(100) NOT NULL, cfgDatabaseId INT(11) NULL DEFAULT NULL, assembly VARCHAR(100) NULL DEFAULT NULL, classname VARCHAR(100) NULL DEFAULT NULL, filter TEXT NULL, code TEXT NULL, isEntity TINYINT(1) NOT NULL DEFAULT '0', PRIMARY KEY(id))");
                }
                else
                {
                    result &= ExecuteStatement("CREATE TABLE DataExportTypes(id INT NOT NULL, name VARCHAR(50) NOT NULL, fileExtension VARCHAR(10) NOT NULL, PRIMARY KEY(id));");
                    result &= ExecuteStatement("CREATE TABLE DataExports(id INT IDENTITY(1,1), dataExportTypeId INT NULL DEFAULT NULL, name VARCHAR(100) NOT NULL, cfgDatabaseId INT NULL DEFAULT NULL, assembly VARCHAR(100) NULL DEFAULT NULL, classname VARCHAR(100) NULL DEFAULT NULL, filter TEXT NULL, code TEXT NULL, isEntity BIT NOT NULL DEFAULT '0', PRIMARY KEY(id))");
                }
                v.MinorRelease = 13;
            }

            if (result && Library.Version < new Version(1, 2, 14))
            {
                v.MinorRelease = 14;
            }

            // As in 1.2.13, the statements run before v is raised to 15.
            if (result && Library.Version < "1.2.15")
            {
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    result &= ExecuteStatement("CREATE TABLE LibraryPackages (id INT(11) NOT NULL AUTO_INCREMENT, fileId INT(11) NULL DEFAULT NULL, library VARCHAR(50) NOT NULL, version VARCHAR(50) NOT NULL, deploymentDate DATETIME NOT NULL, isActive TINYINT(1) NOT NULL DEFAULT '0', PRIMARY KEY(id), UNIQUE INDEX library_version (library, version))");
                }
                else
                {
                    result &= ExecuteStatement("CREATE TABLE LibraryPackages (id INT IDENTITY(1,1), fileId INT NULL DEFAULT NULL, library VARCHAR(50) NOT NULL, version VARCHAR(50) NOT NULL, deploymentDate DATETIME NOT NULL, isActive BIT NOT NULL DEFAULT '0')");
                }

                v.MinorRelease = 15;

            }

            // v is raised after the column call, and the call's result is not combined into
            // result, so this step counts as done even if the column could not be added.
            if (result && Library.Version < "1.2.16")
            {
                AddColumn("LibraryPackages", "whatsNew", "TEXT");
                v.MinorRelease = 16;
            }

            if (result && Library.Version < "1.2.17")
            {
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    // The columns objDataManager, objType and objPK match the ones RevisionObjects
                    // received in 1.1.0.
                    result &= ExecuteStatement("CREATE TABLE ObjectLocks(id INT(11) NOT NULL AUTO_INCREMENT, userId INT(11) NOT NULL, lockDate DATETIME NOT NULL, objDataManager VARCHAR(255) NOT NULL, objType VARCHAR(255) NOT NULL, objPK VARcHAR(255) NOT NULL, PRIMARY KEY(id))"); 
                }
                else
                {
                    result &= ExecuteStatement("CREATE TABLE ObjectLocks(id INT IDENTITY(1, 1), userId INT NOT NULL, lockDate DATETIME NOT NULL, objDataManager VARCHAR(255) NOT NULL, objType VARCHAR(255) NOT NULL, objPK VARcHAR(255) NOT NULL, PRIMARY KEY(id))");
                }
                // These two columns are added after the table is created; their results are not
                // combined into result, as in 1.2.16.
                AddColumn("ObjectLocks", "lockUntil", "DATETIME");
                AddColumn("ObjectLocks", "applicationId", "INT");
                v.MinorRelease = 17;
            }

            if (result && Library.Version < "1.2.18")
            {
                AddColumn("PivotTreeFields", "description", "VARCHAR(255)");
                AddColumn("PivotTreeFields", "viewLevel", "INT");
                v.MinorRelease = 18;
            }

            if (result && Library.Version < "1.2.19")
            {
                // BIT with a default of 0 becomes TINYINT(1) NOT NULL DEFAULT 0 on MySQL.
                AddColumn("CfgDatabases", "IsValtevelDb", "BIT", false, "0");
                v.MinorRelease = 19;   
            }

            if (result && Library.Version < "1.2.20")
            {
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                {
                    result &= ExecuteStatement("CREATE TABLE PivotTreeFilters (id INT(11) NOT NULL AUTO_INCREMENT, pivotTreeId INT(11) NOT NULL, name VARCHAR(255) NOT NULL, PRIMARY KEY(id))");
                }
                else
                {
                    result &= ExecuteStatement("CREATE TABLE PivotTreeFilters (id INT IDENTITY(1, 1), pivotTreeId INT NOT NULL, name VARCHAR(255) NOT NULL, PRIMARY KEY(id))");
                }
                // filterId is added to PivotTreeViewFilters after the PivotTreeFilters table
                // exists.
                AddColumn("PivotTreeViewFilters", "filterId", "INT");
                v.MinorRelease = 20;
            }

            if (result && Library.Version < "1.2.21")
            {
                // Same column form as 1.2.19, on Users.
                AddColumn("Users", "IsEmailAdmin", "BIT", false, "0");
                v.MinorRelease = 21;
            }

            if (result && Library.Version < "1.2.22")
            {
                // From this step the database object builds the DDL itself through CreateTable and
                // AddColumn. The calls are not wrapped here; an exception ends the series, and
                // Update records it as a failed step.
                Globals.DataManager.Db.CreateTable("DynTables", new List<SqlColumnDefinition>()
                {
                    new SqlColumnDefinition(typeof(int), "id", null, false, null, true, true)
                });

                // DynDataTypes is declared like DynTables and DynProperties except for the last
                // argument of its id column; its ids 1 to 5 are written explicitly by the inserts
                // below.
                Globals.DataManager.Db.CreateTable("DynProperties", new List<SqlColumnDefinition>()
                {
                    new SqlColumnDefinition(typeof(int), "id", null, false, null, true, true)
                });

                Globals.DataManager.Db.CreateTable("DynDataTypes", new List<SqlColumnDefinition>()
                {
                    new SqlColumnDefinition(typeof(int), "id", null, false, null, true, false)
                });

                // If any of these calls throws, Update's catch ends the run, and v still holds its
                // value from before this step because it is raised only at the end of the step.
                Globals.DataManager.Db.AddColumn("DynDataTypes", new SqlColumnDefinition(typeof(string), "name", "50", true, null, false, false));
                Globals.DataManager.Db.AddColumn("DynProperties", new SqlColumnDefinition(typeof(int), "dynTableId", null, true, null, false, false));
                Globals.DataManager.Db.AddColumn("DynProperties", new SqlColumnDefinition(typeof(int), "dynDataTypeId", null, true, null, false, false));
                Globals.DataManager.Db.AddColumn("DynProperties", new SqlColumnDefinition(typeof(string), "name", "50", true, null, false, false));
                Globals.DataManager.Db.AddColumn("DynProperties", new SqlColumnDefinition(typeof(string), "length", "50", true, null, false, false));
                Globals.DataManager.Db.AddColumn("DynProperties", new SqlColumnDefinition(typeof(bool), "isPrimaryKey", null, false, "0", false, false));
                Globals.DataManager.Db.AddColumn("DynProperties", new SqlColumnDefinition(typeof(bool), "isCreated", null, false, "0", false, false));
                Globals.DataManager.Db.AddColumn("DynProperties", new SqlColumnDefinition(typeof(bool), "isNullable", null, false, "1", false, false));
                Globals.DataManager.Db.AddColumn("DynProperties", new SqlColumnDefinition(typeof(string), "defaultValue", "255", true, null, false, false));
                Globals.DataManager.Db.AddColumn("DynTables", new SqlColumnDefinition(typeof(string), "dataManager", "255", true, null, false, false));
                Globals.DataManager.Db.AddColumn("DynTables", new SqlColumnDefinition(typeof(string), "className", "255", true, null, false, false));
                Globals.DataManager.Db.AddColumn("DynTables", new SqlColumnDefinition(typeof(string), "tableName", "255", true, null, false, false));
                Globals.DataManager.Db.AddColumn("DynTables", new SqlColumnDefinition(typeof(bool), "isCreated", null, false, "0", false, false));
                Globals.DataManager.Db.AddColumn("DynTables", new SqlColumnDefinition(typeof(bool), "isDeleted", null, false, "0", false, false));

                // Insert results are not combined into result, so an insert that fails, for
                // example on an existing id, is logged but does not fail the step.
                ExecuteStatement("INSERT INTO DynDataTypes (id, name) VALUES (1, 'String')");
                ExecuteStatement("INSERT INTO DynDataTypes (id, name) VALUES (2, 'Integer')");
                ExecuteStatement("INSERT INTO DynDataTypes (id, name) VALUES (3, 'Double')");
                ExecuteStatement("INSERT INTO DynDataTypes (id, name) VALUES (4, 'Boolean')");
                ExecuteStatement("INSERT INTO DynDataTypes (id, name) VALUES (5, 'Decimal')");
                v.MinorRelease = 22;
            }

            if (result && Library.Version < "1.2.23")
            {
                // Here v is raised before the column calls, so a throw leaves 1.2.23 as the saved
                // version.
                v.MinorRelease = 23;
                Globals.DataManager.Db.AddColumn("FS_Files", new SqlColumnDefinition(typeof(bool), "isVirtual", null, false, "1", false, false));
                Globals.DataManager.Db.AddColumn("FS_Files", new SqlColumnDefinition(typeof(string), "path", "255", true, null, false, false));
            }

            if (result && Library.Version < "1.2.24")
            {
                v.MinorRelease = 24;
                Globals.DataManager.Db.AddColumn("Users", new SqlColumnDefinition(typeof(bool), "isOnline", null, false, "0", false, false));
                Globals.DataManager.Db.AddColumn("UserModules", new SqlColumnDefinition(typeof(bool), "hadErrorAtLastStart", null, false, "0", false, false));
            }

            // The steps up to 1.2.27 follow the same pattern: v first, then the column calls
            // without a wrapper.
            if (result && Library.Version < "1.2.25")
            {
                v.MinorRelease = 25;
                Globals.DataManager.Db.AddColumn("DataExports", new SqlColumnDefinition(typeof(bool), "isDeleted", null, false, "0", false, false));
            }

            if (result && Library.Version < "1.2.26")
            {
                v.MinorRelease = 26;
                Globals.DataManager.Db.AddColumn("DynTables", new SqlColumnDefinition(typeof(bool), "addToDataGrid", null, false, "1", false, false));
                Globals.DataManager.Db.AddColumn("DynProperties", new SqlColumnDefinition(typeof(bool), "addToDataGrid", null, false, "1", false, false));
            }

            if (result && Library.Version < "1.2.27")
            {
                v.MinorRelease = 27;
                Globals.DataManager.Db.AddColumn("UserModules", new SqlColumnDefinition(typeof(int), "StartupTime", null, false, "0", false, false));
            }

            // Only MySQL and SQL Server are handled. Any other database throws here, which ends
            // the series as a failed step.
            if (result && Library.Version < "1.2.28")
            {
                // v is set before the type check, so on an unsupported database the saved version
                // becomes 1.2.28 when Update catches the exception.
                v.MinorRelease = 28;
                // MySQL's CHANGE COLUMN repeats the column name and restates NOT NULL and the
                // position, while SQL Server's ALTER COLUMN takes just the new type and
                // nullability.
                if (Globals.DataManager.Db is Core.Data.MySqlDatabase)
                    result &= ExecuteStatement("ALTER TABLE `cfgproperties` CHANGE COLUMN `category` `category` VARCHAR(300) NOT NULL AFTER `type`;");
                else if (Globals.DataManager.Db is Core.Data.SqlServer)
                    result &= ExecuteStatement("ALTER TABLE cfgproperties ALTER COLUMN category VARCHAR (300) NOT NULL;");
                else
                    throw new NotImplementedException();
            }

            if (result && Library.Version < "1.2.29")
            {
                // Each table below is created in its own try with an empty catch, so a table that
                // already exists, or any other error, is skipped silently and the next one is
                // still tried; none of them affect result.
                v.MinorRelease = 29;
                try
                {
                    Globals.DataManager.Db.CreateTable("Report2ReportFiles", new List<SqlColumnDefinition>()
                    {
                        new SqlColumnDefinition(typeof(int), "reportId", null, false, null, true, false),
                        new SqlColumnDefinition(typeof(int), "reportFileId", null, false, null, true, false)
                    }); ;
                }
                catch { }

                try
                {
                    // ReportFiles is created again in the 1.3.0 step, where an empty catch covers
                    // the case that this creation already succeeded.
                    Globals.DataManager.Db.CreateTable("ReportFiles", new List<SqlColumnDefinition>()
                    {
                        SqlColumnDefinition.PrimaryId,
                        new SqlColumnDefinition(typeof(string), "name", "255", false, null, false, false)
                    });
                }
                catch { }

                try
                {
                    // typeId and pos default to 1, and the type row with id 1 is inserted at the
                    // end of this step.
                    Globals.DataManager.Db.CreateTable("ReportQueries", new List<SqlColumnDefinition>()
                    {
                        SqlColumnDefinition.PrimaryId,
                        new SqlColumnDefinition(typeof(int), "reportFileId", null, false, null, false, false),
                        new SqlColumnDefinition(typeof(int), "typeId", null, false, "1", false, false),
                        new SqlColumnDefinition(typeof(int), "pos", null, false, "1", false, false),
                        new SqlColumnDefinition(typeof(string), "shortname", "50", false, null, false, false),
                        new SqlColumnDefinition(typeof(string), "title", "255", false, null, false, false),
                        new SqlColumnDefinition(typeof(string), "dataManagerName", "100", false, null, false, false),
                        new SqlColumnDefinition(typeof(SqlType.Text), "source", null, false, null, false, false),
                        new SqlColumnDefinition(typeof(SqlType.Text), "orderBy", null, true, null, false, false),
                        new SqlColumnDefinition(typeof(bool), "isLandscape", null, false, "1", false, false),
                        new SqlColumnDefinition(typeof(bool), "isActive", null, false, "1", false, false)
                    });
                }
                catch { }

                try
                {
                    Globals.DataManager.Db.CreateTable("ReportQueryColumns", new List<SqlColumnDefinition>()
                    {
                        SqlColumnDefinition.PrimaryId,
                        new SqlColumnDefinition(typeof(int), "reportQueryId", null, false, null, false, false),
                        new SqlColumnDefinition(typeof(int), "pos", null, true, null, false, false),
                        new SqlColumnDefinition(typeof(string), "title", "255", false, null, false, false),
                        new SqlColumnDefinition(typeof(string), "mode", "50", false, "'sql'", false, false),
                        new SqlColumnDefinition(typeof(SqlType.Text), "sql", null, false, null, false, false),
                        new SqlColumnDefinition(typeof(bool), "isGroupField", null, false, "0", false, false),
                        new SqlColumnDefinition(typeof(bool), "isHeader", null, false, "0", false, false),
                        new SqlColumnDefinition(typeof(bool), "autofit", null, false, "0", false, false),
                        new SqlColumnDefinition(typeof(int), "width", null, true, null, false, false),
                        new SqlColumnDefinition(typeof(string), "numberFormat", "100", true, null, false, false),
                        new SqlColumnDefinition(typeof(bool), "warnIfNegative", null, false, "0", false, false),
                    });
                }
                catch { }

                try
                {
                    // The id is declared through PrimaryIdNoGeneratedKey, and the insert below
                    // gives its id explicitly.
                    Globals.DataManager.Db.CreateTable("ReportQueryTypes", new List<SqlColumnDefinition>()
                    {
                        SqlColumnDefinition.PrimaryIdNoGeneratedKey,
                        new SqlColumnDefinition(typeof(string), "name", "100", false, null, false, false)
                    });
                }
                catch { }

                try
                {
                    // This row with id 1 is the one ReportQueries.typeId points to through its
                    // default of 1.
                    Globals.DataManager.Db.ExecuteStatement("INSERT INTO ReportQueryTypes (id, name) VALUES (1, 'Wöchentliche Auswertung')");
                }
                catch { }
            }

            // This step and the following ones raise v after their changes, so a throw leaves v at
            // its value from before the step.
            if (result && Library.Version < "1.2.30")
            {
                Globals.DataManager.Db.AddColumn("ReportQueryColumns", new SqlColumnDefinition(typeof(string), "hAlign", "10", true, null, false, false));
                Globals.DataManager.Db.AddColumn("ReportQueryColumns", new SqlColumnDefinition(typeof(string), "method", "20", true, null, false, false));
                v.MinorRelease = 30;
            }

            if (result && Library.Version < "1.2.31")
            {
                Globals.DataManager.Db.AddColumn("Users", new SqlColumnDefinition(typeof(string), "shortname", "50", true, null, false, false));
                v.MinorRelease = 31;
            }

            if (result && Library.Version < "1.2.32")
            {
                Globals.DataManager.Db.AddColumn("fs_files", new SqlColumnDefinition(typeof(int), "galvimexUserId", null, true, null, false, false));
                v.MinorRelease = 32;
            }

            if (result && Library.Version < "1.2.33")
            {
                Globals.DataManager.Db.AddColumn("Emails", new SqlColumnDefinition(typeof(string), "replyTo", "255", true, null, false, false));
                v.MinorRelease = 33;
            }

            // Only records 1.2.34 in v; no statement runs for this step.
            if (result && Library.Version < "1.2.34")
            {
                v.MinorRelease = 34;
            }

            if (result && Library.Version < "1.2.35")
            {
                Globals.DataManager.Db.AddColumn("fs_files", new SqlColumnDefinition(typeof(int), "pos", null, true, null, false, false));
                Globals.DataManager.Db.AddColumn("fs_files", new SqlColumnDefinition(typeof(bool), "isDefault", null, false, "0", false, false));
                v.MinorRelease = 35;
            }

            if (result && Library.Version < "1.2.36")
            {
                Globals.DataManager.Db.AddColumn("fs_files", new SqlColumnDefinition(typeof(string), "ident", null, true, null, false, false));
                v.MinorRelease = 36;
            }

            if (result && Library.Version < "1.2.37")
            {
                // From here the generic SqlColumnDefinition<T> takes the place of the typeof
                // argument; the remaining arguments keep their order.
                Globals.DataManager.Db.AddColumn("SqlPerformance", new SqlColumnDefinition<string>("dataManager", "100", true, null, false, false));
                v.MinorRelease = 37;
            }

            if (result && Library.Version < "1.2.38")
            {
                Globals.DataManager.Db.AddColumn("fs_directories", new SqlColumnDefinition<string>("treePath", "255", true, null, false, false));
                v.MinorRelease = 38;
            }

            if (result && Library.Version < "1.2.39")
            {
                Globals.DataManager.Db.AddColumn("UserModules", new SqlColumnDefinition<int>("favPos", null, true, null, false, false));
                // 1.2.39 is the bound that CheckVersion tests before moving on to Update_1_3_X.
                v.MinorRelease = 39;
            }

            return result;
        }

        //v1.3
        public void Update_1_3_X(Library lib)
        {
            // Sets IgnoreExceptions on the database object for the whole 1.3 series and clears it
            // at the end. Every schema call below is also wrapped in an empty catch, so a failed
            // call never stops the series. Unlike Update, this writes the version straight into
            // lib's fields, and the guards read lib.Version again.
            Globals.DataManager.Db.IgnoreExceptions = true;
            // A row stored at 1.2.39 enters here; the master part is left as it was, so the fields
            // below make it 1.3.0.
            if (lib.Version < new Version(1, 3, 0))
            {
                // The fields are set before the changes, so the version is raised even when every
                // call in this step fails.
                lib.MajorVersion = 3;
                lib.MinorVersion = 0;
                try { Globals.DataManager.Db.CreateTable("SqlFilters", new List<SqlColumnDefinition>() {
                    SqlColumnDefinition.PrimaryId,
                    new SqlColumnDefinition<string>("persistentType", "255", true, null, false, false),
                    new SqlColumnDefinition<string>("name", "100", true, null, false, false)
                }); } catch { }
                try { Globals.DataManager.Db.CreateTable("ReportFiles", new List<SqlColumnDefinition>() {
                    SqlColumnDefinition.PrimaryId,
                    new SqlColumnDefinition(typeof(string), "name", "255", false, null, false, false)
                }); } catch { }
                try
                {
                    // ident is added with an empty default, then filled from name before the index
                    // over moduleId and ident is built; left at the default, every existing role
                    // of a module would share the same empty ident. These five calls share one
                    // try, so the first that throws skips the rest of them, including the UPDATE
                    // and the index.
                    Globals.DataManager.Db.AddColumn("ModuleRoles", new SqlColumnDefinition<string>("ident", "50", false, "", false, false));
                    Globals.DataManager.Db.AddColumn("ReportFiles", new SqlColumnDefinition<bool>("isDeleted", null, false, "0", false, false));
                    Globals.DataManager.Db.AddColumn("SqlFilters", new SqlColumnDefinition<bool>("isDefault", null, false, "0", false, false));
                    Globals.DataManager.Db.ExecuteStatement("UPDATE ModuleRoles SET ident = name");
                    Globals.DataManager.Db.CreateIndex("ModuleRoles", true, "moduleId", "ident");
                }
                catch { }
                // Saved whether or not the try blocks succeeded, so this step is recorded as 1.3.0
                // and is not retried on the next start.
                lib.Save();
            }

            if (lib.Version < new Version(1, 3, 1))
            {
                // Only the minor part changes; the major part is 3 from the step above or from the
                // stored row.
                lib.MinorVersion = 1;
                try
                {
                    // WarnLevel gets its id from explicit arguments instead of
                    // SqlColumnDefinition.PrimaryId, and its creation has its own try so a failure
                    // does not skip the SqlPerformance columns below.
                    Globals.DataManager.Db.CreateTable("WarnLevel", new List<SqlColumnDefinition>() {
                        new SqlColumnDefinition<int>("id", null, false, null, true, false),
                        new SqlColumnDefinition<int>("level", null, false, null, false, false),
                        new SqlColumnDefinition<string>("name", "50", false, null, false, false),
                        new SqlColumnDefinition<string>("forecolorEnabled", "50", true, null, false, false),
                        new SqlColumnDefinition<string>("forecolorDisabled", "50", true, null, false, false),
                        new SqlColumnDefinition<string>("backcolorEnabled", "50", true, null, false, false),
                        new SqlColumnDefinition<string>("backcolorDisabled", "50", true, null, false, false)
                    });
                }
                catch { }

                try
                {
                    // Both SqlPerformance columns share one try, so if category fails,
                    // redoDuration is not attempted.
                    Globals.DataManager.Db.AddColumn("SqlPerformance", new SqlColumnDefinition<string>("category", null, true, null, false, false));
                    Globals.DataManager.Db.AddColumn("SqlPerformance", new SqlColumnDefinition<int>("redoDuration", null, true, null, false, false));
                }
                catch { }

                // As in 1.3.0, saved regardless of the outcome of the try blocks.
                lib.Save();
            }

            if (lib.Version < new Version(1, 3, 2))
            {
                lib.MinorVersion = 2;
                try
                {
                    // Globals.LoadProperties runs only when this AddColumn did not throw, so the
                    // properties are reloaded after the new column exists.
                    Globals.DataManager.Db.AddColumn("CfgProperties", new SqlColumnDefinition<int?>("organisationId", null, false, "-1", true, false));
                    Globals.LoadProperties();
                } catch { }
                // As in the steps above, saved regardless of the outcome of the try.
                lib.Save();
            }

            if (lib.Version < new Version(1, 3, 3))
            {
                // Raises the minor part to 3 for the changes below.
                lib.MinorVersion = 3;
                try
                {
                    // All of this step's changes share one try, so a throw in the first AddColumn
                    // also skips the later columns and the SysPerformance table.
                    Globals.DataManager.Db.AddColumn("PivotTreeViewFields", new SqlColumnDefinition<bool>("isCumulative", null, false, "0", false, false));
                    Globals.DataManager.Db.AddColumn("PivotTreeViews", new SqlColumnDefinition<bool>("cumulateVertical", null, false, "0", false, false));
                    Globals.DataManager.Db.AddColumn("PivotTreeViews", new SqlColumnDefinition<bool>("cumulateHorizontal", null, false, "0", false, false));
                    Globals.DataManager.Db.CreateTable("SysPerformance", new List<SqlColumnDefinition>()
                    {
                        SqlColumnDefinition.PrimaryId,
                        new SqlColumnDefinition<int>("timestmp", null, true, null, false, false),
                        new SqlColumnDefinition<string>("category", null, true, null, false, false),
                        new SqlColumnDefinition<string>("method", null, true, null, false, false),
                        new SqlColumnDefinition<string>("info", null, true, null, false, false),
                        new SqlColumnDefinition<int>("duration", null, true, null, false, false)
                    });
                    Globals.DataManager.Db.AddColumn("SysPerformance", new SqlColumnDefinition<SqlType.Text>("stacktrace", null, true, null, false, false));
                } catch { }
            }

            // Puts IgnoreExceptions back to false when the series finishes normally.
            Globals.DataManager.Db.IgnoreExceptions = false;
        }
    }
}
