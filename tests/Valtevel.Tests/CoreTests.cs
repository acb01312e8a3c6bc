using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Valtevel;
using Valtevel.Core.Data;
using Valtevel.Core.Language;
using Valtevel.Core.Model;
using Valtevel.Core.Net;
using Valtevel.Core.Logging;
using Valtevel.Net;
using Valtevel.Web;
using Valtevel.Web.Rest;
using Xunit;

namespace Valtevel.Tests
{
    [DbTable(Name = "CoreItems", Cachable = true)]
    public class CoreItem : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [ApiProperty, DbColumn]
        public string Name { get; set; }

        [ApiProperty, DbColumn]
        public int Amount { get; set; }
    }

    public enum CoreLevel : byte { Low = 1, High = 2 }

    [DbTable(Name = "CoreLevels", Cachable = true)]
    public class CoreLevelItem : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public CoreLevel Level { get; set; }
    }

    [DbTable(Name = "CfChildren")]
    public class CfChild : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }
    }

    [DbTable(Name = "CfParents")]
    public class CfParent : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbList(MyField = "id", ToField = "parentId")]
        public List<CfChild> Children { get; set; }
    }

    public class CoreTests
    {
        static CoreTests()
        {
            Globals.Translator = new DictionaryTranslator("EN"); // Globals before LogLevel (see LogLevel)
            Globals.Logger = new MemLogger("test", 0);
        }

        static DataManager SqliteManager(string name)
        {
            var db = new SQLiteDb(Path.Combine(Path.GetTempPath(), name + Guid.NewGuid().ToString("N") + ".db"));
            db.ExecuteStatement("CREATE TABLE CoreItems (id INTEGER PRIMARY KEY AUTOINCREMENT, name VARCHAR(50), amount INT)");
            return new DataManager(name, db, Globals.Logger);
        }

        static CoreItem Add(DataManager dm, string name, int amount)
        {
            var item = dm.Create<CoreItem>();
            item.Name = name;
            item.Amount = amount;
            item.Save();
            return item;
        }

        static void CreateGetQueryDelete(DataManager dm)
        {
            var alpha = Add(dm, "alpha", 3);
            var beta = Add(dm, "beta", 7);
            dm.ClearCache(typeof(CoreItem));

            Assert.Equal("alpha", dm.Get<CoreItem>(alpha.Id).Name);
            Assert.Equal(new[] { "beta" }, dm.GetWhere<CoreItem>("amount > 5").Select(i => i.Name));

            dm.Get<CoreItem>(beta.Id).Delete();
            dm.ClearCache(typeof(CoreItem));
            Assert.Null(dm.Get<CoreItem>(beta.Id));
            Assert.Single(dm.GetAll<CoreItem>());
        }

        [Fact]
        public void DataManagerOverSQLite() => CreateGetQueryDelete(SqliteManager("sqlite"));

        /// <summary>An ODBC instance's host is a DSN name, so Ping asks the database behind it; a DSN that does not exist gives false.</summary>
        [Fact]
        public void OdbcPingOfUnknownDsnIsFalse() => Assert.False(new ODBC("NoSuchValtevelDsn", "valtevel_test").Ping());

        /// <summary>
        /// Needs a MariaDB/MySQL server: VALTEVEL_MYSQL_HOST (default 127.0.0.1[:port]), VALTEVEL_MYSQL_USER,
        /// VALTEVEL_MYSQL_PASSWORD (default valtevel/valtevel) and VALTEVEL_MYSQL_DATABASE (default
        /// valtevel_test), a database the user may create tables in.
        /// </summary>
        static MySqlDatabase TestMySql()
        {
            string Env(string key, string def) => Environment.GetEnvironmentVariable("VALTEVEL_MYSQL_" + key) ?? def;
            return new MySqlDatabase(Env("HOST", "127.0.0.1"), Env("DATABASE", "valtevel_test"), Env("USER", "valtevel"), Env("PASSWORD", "valtevel"));
        }

        [Fact]
        public void DataManagerOverMySql()
        {
            var db = TestMySql();
            db.ExecuteStatement("DROP TABLE IF EXISTS CoreItems");
            db.ExecuteStatement("CREATE TABLE CoreItems (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(50), amount INT)");
            try { CreateGetQueryDelete(new DataManager("mysql", db, Globals.Logger)); }
            finally { db.Disconnect(); } // Mono does not unload the tests' AppDomain while a TLS connection is open
        }

        /// <summary>A child table's key of a parent's list stays when code first checks the child before the parent (needs the MySQL server above).</summary>
        [Fact]
        public void CodeFirstKeepsListKeyOfChildCheckedFirst()
        {
            var db = TestMySql();
            try
            {
                db.ExecuteStatement("DROP TABLE IF EXISTS CfChildren");
                db.ExecuteStatement("CREATE TABLE CfChildren (id INT AUTO_INCREMENT PRIMARY KEY, parentId INT)");
                db.ExecuteStatement("INSERT INTO CfChildren (parentId) VALUES (1)");
                new DataManager("PAN", db, Globals.Logger) { IsCodeFirst = true }.GetWhere<CfChild>("1=1");
                Assert.Equal(1, db.Count("CfChildren", "parentId = 1"));
            }
            finally { db.Disconnect(); }
        }

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static PanWebServer StartServer(DataManager dm, out string baseUrl)
        {
            string host = "127.0.0.1:" + FreePort();
            var api = new RestAPI("api") { AuthenticationScheme = AuthenticationSchemes.Anonymous };
            api.RegisterTypeHandler("items", new PersistentObjectHandler(dm, typeof(CoreItem)));
            var app = new WebApplication("test", host) { BaseDir = Path.GetTempPath() };
            app.RegisterModule("api", api);
            var server = new PanWebServer();
            server.RegisterWebApp(app);
            server.Start();
            baseUrl = "http://" + host + "/api/items/";
            return server;
        }

        static string Call(string url, string method, string json = null)
        {
            var client = new RestClient("", "");
            for (int i = 0; ; i++) // the server starts listening on its own thread
            {
                try { return (json == null ? client.Request(url, method, (Dictionary<string, string>)null) : client.Request(url, json, method)).Html; }
                catch (System.Net.WebException) when (i < 50) { System.Threading.Thread.Sleep(100); }
            }
        }

        [Fact]
        public void SavesEnumNotBackedByInt()
        {
            var dm = SqliteManager("enum");
            dm.ExecuteStatement("CREATE TABLE CoreLevels (id INTEGER PRIMARY KEY AUTOINCREMENT, level INT)");
            var item = dm.Create<CoreLevelItem>();
            item.Level = CoreLevel.High;
            item.Save();
            Assert.Equal(1, dm.Db.Count("CoreLevels", "level = 2"));
        }

        [Fact]
        public void LockReturnsTheTakenLock()
        {
            var dm = SqliteManager("lock");
            dm.ExecuteStatement("CREATE TABLE ObjectLocks (id INTEGER PRIMARY KEY AUTOINCREMENT, userId INT, applicationId INT, lockDate DATETIME, lockUntil DATETIME, objDataManager TEXT, objType TEXT, objPk TEXT)");
            Globals.DataManager = dm;
            var item = Add(dm, "alpha", 3);
            var held = item.Lock(TimeSpan.FromSeconds(2));
            Assert.NotNull(held);
            Assert.Same(item.ObjectLock, held);
        }

        [Fact]
        public void WebServerAnswersRestRequest()
        {
            var dm = SqliteManager("web");
            var item = Add(dm, "Halle Süd 2 €", 5);
            var server = StartServer(dm, out string url);
            try
            {
                string json = Call(url + item.Id, "GET");
                Assert.Contains("\"Name\": \"Halle Süd 2 €\"", json);
                Assert.Contains("\"Amount\": 5", json);
                Assert.True(new Valtevel.Tools.Net.HttpRequest(url + item.Id) { Method = "GET" }.ExecuteJson()["Name"].TryGet(out string name)); // the JSON reader
                Assert.Equal("Halle Süd 2 €", name);
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void WebServerWithGZipAnswersClientWithoutGZip()
        {
            var dm = SqliteManager("gzip");
            var item = Add(dm, "gamma", 4);
            var server = StartServer(dm, out string url);
            server.GZipEnabled = true;
            try
            {
                Assert.Contains("\"Name\": \"gamma\"", Call(url + item.Id, "GET"));
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void WebServerSendsRequestedByteRange()
        {
            var server = StartServer(SqliteManager("range"), out string url);
            string dir = Path.Combine(Path.GetTempPath(), "www");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(file, new byte[] { 10, 11, 12, 13, 14, 15, 16, 17 });
            try
            {
                Call(url + "0", "GET"); // waits until the server listens
                var request = (HttpWebRequest)WebRequest.Create(url.Replace("api/items/", Path.GetFileName(file)));
                request.AddRange(2, 5);
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var body = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(body);
                    Assert.Equal(new byte[] { 12, 13, 14, 15 }, body.ToArray());
                    Assert.Equal("bytes 2-5/8", response.Headers["Content-Range"]);
                }
            }
            finally { server.Stop(); File.Delete(file); }
        }

        [Fact]
        public void WebModuleFindsPageOfSubModule()
        {
            var module = new WebModule("main", "Valtevel", "Valtevel.Web");
            module.RegisterSubModule("sub", new WebModule("sub", "Valtevel", "Valtevel.Web.Pages"));
            Assert.IsType<Valtevel.Web.Pages.ErrorPage>(module.GetPage("main", "sub/ErrorPage"));
        }

        [Fact]
        public void RestPutUpdatesAndDeleteRemoves()
        {
            var dm = SqliteManager("restwrite");
            var item = Add(dm, "delta", 1);
            var server = StartServer(dm, out string url);
            try
            {
                Assert.Contains("success", Call(url + item.Id, "PUT", "{\"Amount\": 9}"));
                dm.ClearCache(typeof(CoreItem));
                Assert.Equal(9, dm.Get<CoreItem>(item.Id).Amount);

                Call(url + item.Id, "DELETE");
                dm.ClearCache(typeof(CoreItem));
                Assert.Null(dm.Get<CoreItem>(item.Id));
            }
            finally { server.Stop(); }
        }

        [Fact]
        public void TcpListenerAndClientExchangeRequest()
        {
            int port = FreePort();
            var listener = new PanApplicationListener(null, port);
            try
            {
                var client = new PanApplicationClient("127.0.0.1", port, "guest", "");
                for (int i = 0; ; i++) // the listener starts on its own thread
                {
                    try { client.Connect(); break; }
                    catch (SocketException) when (i < 50) { System.Threading.Thread.Sleep(100); }
                }
                Assert.Equal("hello", client.Send<string>("System", "Echo", "hello"));
                client.Disconnect();
            }
            finally { listener.Stop(); }
        }

        static TcpClient[] LoopbackPair()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var sender = new TcpClient();
            sender.Connect(IPAddress.Loopback, ((IPEndPoint)l.LocalEndpoint).Port);
            var receiver = l.AcceptTcpClient();
            l.Stop();
            return new[] { sender, receiver };
        }

        [Fact]
        public void ProtocolReceivesCommandParameters()
        {
            var pair = LoopbackPair();
            var command = new PanCommand("Print");
            command.Parameters["file"] = "a, \"b\"=c.txt";
            command.Parameters["copies"] = "2";
            Protocol.SendCommand(pair[0], command);
            Assert.Equal(command.Parameters, ((PanCommand)Protocol.Receive(pair[1])).Parameters);
        }

        [Fact]
        public void ProtocolReceivesByteArray()
        {
            var pair = LoopbackPair();
            Protocol.SendBytes(pair[0], new byte[] { 1, 2, 3 });
            Assert.Equal(new byte[] { 1, 2, 3 }, Protocol.Receive(pair[1]));
        }

        [Fact]
        public void ProtocolReceivesEmptyByteArrayAndNextCommand()
        {
            var pair = LoopbackPair();
            Protocol.SendBytes(pair[0], new byte[0]);
            Protocol.SendCommand(pair[0], new PanCommand("Ping"));
            Assert.Equal(new byte[0], Protocol.Receive(pair[1]));
            Assert.Equal("Ping", ((PanCommand)Protocol.Receive(pair[1])).Method);
        }

        [Fact]
        public void ScheduleForTodayOnlyAfterItsRunTimeIsDueInAWeek()
        {
            var schedule = new CfgSchedule { Weekdays = 1 << (((int)DateTime.Today.DayOfWeek + 6) % 7) }; // 00:00 today has passed
            schedule.CalcNext(false);
            Assert.Equal(DateTime.Today.AddDays(7), schedule.NextDate);
        }

        class CountingThread : Valtevel.Core.Threading.Thread
        {
            public int Runs;
            protected override void Run() => Runs++;
        }

        [Fact]
        public void ThreadEndsAndStartsAgain()
        {
            var thread = new CountingThread();
            for (int run = 1; run <= 2; run++)
            {
                thread.Start();
                for (int i = 0; i < 250 && !(thread.IsStopped && thread.Runs == run); i++) System.Threading.Thread.Sleep(20);
                Assert.True(thread.IsStopped);
                Assert.Equal(run, thread.Runs);
            }
        }

        [Fact]
        public void FileLoggerWritesLine()
        {
            string file = Path.Combine(Path.GetTempPath(), "core" + Guid.NewGuid().ToString("N"), "test.log");
            new FileLogger(file).Error("Core", "disk full");
            Assert.Contains("disk full", File.ReadAllText(file));
        }

        [Fact]
        public void DictionaryTranslatorTranslates()
        {
            var t = new DictionaryTranslator("DE");
            t.Translations["$1 of $2"] = "$1 von $2";
            Assert.Equal("3 von 5", t.TranslateC("any", "$1 of $2", 3, 5));
            Assert.Equal("unknown", t.Translate("unknown"));
        }

        [Fact]
        public void DefaultTranslatorFillsInNumbers()
        {
            Assert.Equal("3 of 5", new DefaultTranslator().Translate("$1 of $2", 3, 5));
        }

        [Fact]
        public void DbTranslatorTranslates()
        {
            var dm = SqliteManager("lang");
            dm.ExecuteStatement("CREATE TABLE Languages (id INT PRIMARY KEY, iso2 VARCHAR(2), name VARCHAR(50), isActive INT, dateFormat VARCHAR(20), dateTimeFormat VARCHAR(30), isMaster INT)");
            dm.ExecuteStatement("CREATE TABLE Translations (languageId INT, category VARCHAR(50), shortname VARCHAR(255), value TEXT, isNew INT, isDeleted INT, lastCall DATETIME)");
            dm.ExecuteStatement("INSERT INTO Languages VALUES (2, 'de', 'Deutsch', 1, 'dd.MM.yyyy', 'dd.MM.yyyy HH:mm', 0)");
            dm.ExecuteStatement("INSERT INTO Translations VALUES (2, 'default', 'Yes', 'Ja', 0, 0, NULL), (2, 'default', '$1 of $2', '$1 von $2', 0, 0, NULL)");
            Globals.DataManager = dm;

            var t = DbTranslator.GetByIso2("DE");
            Assert.Equal("Ja", t.Translate("Yes"));
            Assert.Equal("1 von 2", t.Translate("$1 of $2", 1, 2));
        }

        [Fact]
        public void FileStoreKeepsRevisionsAndRenames()
        {
            var dm = SqliteManager("files");
            dm.ExecuteStatement("CREATE TABLE FS_Directories (id INTEGER PRIMARY KEY AUTOINCREMENT, parentId INT, treePath TEXT, name TEXT, image TEXT, fileCount INT, organisationId INT)");
            dm.ExecuteStatement("CREATE TABLE FS_FileTypes (id INTEGER PRIMARY KEY AUTOINCREMENT, shortname TEXT, name TEXT)");
            dm.ExecuteStatement("CREATE TABLE FS_Files (id INTEGER PRIMARY KEY AUTOINCREMENT, directoryId INT, name TEXT, ident TEXT, fileTypeId INT, created DATETIME, createdById INT, ownerId INT, revision INT, pos INT, "
                + "isDeleted INT, isDefault INT, path TEXT, content BLOB, isVirtual INT, modified DATETIME, modifiedById INT, organisationId INT)");
            Globals.DataManager = dm;
            var dir = dm.Create<Valtevel.Core.Model.FileSystem.Directory>();
            dir.Name = "docs";
            dir.Save();
            string path = Path.Combine(Path.GetTempPath(), "a" + Guid.NewGuid().ToString("N") + ".txt");

            File.WriteAllText(path, "one");
            var first = dir.AddFile(path);
            File.WriteAllText(path, "two");
            var again = dir.AddFile(path);
            Assert.Same(first, again);
            Assert.Equal(2, again.Revision);
            Assert.Equal("two", System.Text.Encoding.UTF8.GetString(again.Content));

            var renamed = Valtevel.Core.Model.FileSystem.File.Save(dir, new FileInfo(path), false, true);
            Assert.Equal(Path.GetFileNameWithoutExtension(path) + " (2).txt", renamed.Name);
            Assert.Throws<IOException>(() => Valtevel.Core.Model.FileSystem.File.Save(dir, new FileInfo(path), false, false));
        }

        [Fact]
        public void SQLiteBulkInsertStoresNullText()
        {
            var dm = SqliteManager("bulk");
            dm.Db.BulkInsert("CoreItems", new[] { "name", "amount" }.ToList(), new[] { new[] { "o'neil", "1" }.ToList(), new[] { "NULL", "2" }.ToList() }.ToList());
            Assert.Equal(new[] { "o'neil", null }, dm.GetWhere<CoreItem>("1=1").OrderBy(i => i.Amount).Select(i => i.Name));
            Assert.Equal(1, dm.Db.Count("CoreItems", "name IS NULL"));
        }
    }
}
